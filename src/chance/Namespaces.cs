// FChance imports these two namespaces and uses nothing from them; declaring them lets its using
// lines stand.
namespace zennoLin.eyeData
{
}

namespace sunCrc
{
}
