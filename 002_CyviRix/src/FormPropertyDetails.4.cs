using System.Windows.Forms;
using System.Security.Authentication;
using CyviRix.EllaNia;
using static CyviRix.EllaNia.QRFrontDoorClient;
using static CyviRix.LoginCheck;

namespace CyviRix
{
    public partial class FormPropertyDetails : Form
    {
    }
}
