// Stands in for Sunisoft.IrisSkin.SkinEngine: keeps the skin file and serial number, draws nothing.
using System.ComponentModel;

namespace Sunisoft.IrisSkin
{
    public class SkinEngine : Component
    {
        public SkinEngine(Component owner)
        {
        }

        public string SkinFile { get; set; }
        public string SerialNumber { get; set; }
    }
}
