/*
 * Builds the signing form and holds the certificate that certificate selection sets and signing
 * reads.
 */
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Windows.Forms;

namespace TestNetCourt
{
    public partial class frmSign : Form
    {
        public frmSign()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null unless a certificate was chosen; SignFile clears it after each signed file.
        /// </summary>
        private X509Certificate2 _Cert;
    }
}
