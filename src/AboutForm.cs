/*
 * Fills the About dialog at load time from the executing assembly's metadata: the title goes into
 * the caption, the product and description into two labels, and the version into the third. OK is
 * both the accept and the cancel button, so Enter and Escape close the dialog the same way.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace BibleMemory {

	/// <summary>
	/// AboutForm Class: the program's name, version and description, read from the assembly.
	/// </summary>
	public class AboutForm : Form {
		private System.Windows.Forms.Label productLabel;
		private System.Windows.Forms.Label versionLabel;
		private System.Windows.Forms.Label descriptionLabel;
		private System.Windows.Forms.Button okButton;

		public AboutForm() {
			//
			//	Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void InitializeComponent() {
			this.productLabel = new System.Windows.Forms.Label();
			this.versionLabel = new System.Windows.Forms.Label();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// productLabel
			// 
			this.productLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.productLabel.Location = new System.Drawing.Point(15, 15);
			this.productLabel.Name = "productLabel";
			this.productLabel.Size = new System.Drawing.Size(276, 22);
			this.productLabel.TabIndex = 0;
			this.productLabel.Text = "Product";
			// 
			// versionLabel
			// 
			this.versionLabel.Location = new System.Drawing.Point(15, 40);
			this.versionLabel.Name = "versionLabel";
			this.versionLabel.Size = new System.Drawing.Size(276, 19);
			this.versionLabel.TabIndex = 1;
			this.versionLabel.Text = "Version";
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Location = new System.Drawing.Point(15, 65);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(276, 38);
			this.descriptionLabel.TabIndex = 2;
			this.descriptionLabel.Text = "Description";
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.okButton.Location = new System.Drawing.Point(216, 110);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 25);
			this.okButton.TabIndex = 3;
			this.okButton.Text = "OK";
			// 
			// AboutForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.okButton;
			this.ClientSize = new System.Drawing.Size(301, 145);
			this.Controls.Add(this.productLabel);
			this.Controls.Add(this.versionLabel);
			this.Controls.Add(this.descriptionLabel);
			this.Controls.Add(this.okButton);
			this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.Load += new System.EventHandler(this.AboutForm_Load);
			this.ResumeLayout(false);
		}

		private void AboutForm_Load(object sender, EventArgs e) {
			Assembly assembly = Assembly.GetExecutingAssembly();
			AssemblyTitleAttribute title = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute));
			AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
			AssemblyDescriptionAttribute description = (AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyDescriptionAttribute));

			this.Text = "About " + title.Title;
			productLabel.Text = product.Product;
			versionLabel.Text = "Version " + assembly.GetName().Version.ToString();
			descriptionLabel.Text = description.Description;
		}
	}
}
