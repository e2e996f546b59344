// Stand-in for the commercial skin engine Sunisoft.IrisSkin, which no package registry here serves:
// it keeps the serial number and skin file that the form sets and draws nothing; no .ssk file is needed.
using System.ComponentModel;
using System.Windows.Forms;

namespace Sunisoft.IrisSkin
{
    public class SkinEngine : Component
    {
        public SkinEngine(Control form)
        {
        }

        public string SerialNumber { get; set; }

        public string SkinFile { get; set; }
    }
}
