// Namespaces that Check49, strangeParams and FLoto import though nothing is used from them.
namespace EyeData { }
namespace EyeShirot { }
namespace MyPanels { }
namespace TempLateCall { }
namespace sideClasses.calgral { }
namespace zennoLin.Classes { }
