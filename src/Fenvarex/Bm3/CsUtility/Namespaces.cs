namespace Fenvarex.Bm3.CsUtility
{
}

namespace Fenvarex.Bm3.CsUtility.Runtime.Serialization
{
}
