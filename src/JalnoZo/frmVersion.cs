/*
 * Version dialog that shows the product name and version taken from the running assembly.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace JalnoZo
{
    /// <summary>
    /// バージョン情報
    /// </summary>
    partial class frmVersion : Form
    {
        public frmVersion()
        {
            InitializeComponent();

            //製品名とバージョンはアセンブリから取得
            Assembly asm = Assembly.GetExecutingAssembly();
            // GetCustomAttribute gives null when the assembly has no AssemblyProductAttribute, so
            // the attribute must be present.
            lblName.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute))).Product;
            lblVersion.Text = "バージョン " + asm.GetName().Version;
        }
    }
}
