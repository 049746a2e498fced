// A namespace ShbirotNode imports though nothing is used from it (the Chance window's controls live
// there once chance/ is in).
namespace MyControls { }
