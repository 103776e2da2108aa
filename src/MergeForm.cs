/*
 * Shows a window that collects an IMAP server, port, login and output folder, and on each Backup
 * click connects, logs in and saves every MimePart attachment in each selectable folder of the
 * first personal namespace to disk. Field builds the inputs in order on the flow panel. Any
 * failure ends the run and puts its message in Status.
 */
using Aspose.Email.Clients.Imap;
using ImapBackupAttachment;
using MailKit;
using MimeKit;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LorsaRix.Common
{
	public class MergeForm : Form
	{
		FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
		public TextBox Server, Port, UserName, Password, Output;
		public Button BackupButton = new Button { Text = "Backup" };
		public Label Status = new Label { AutoSize = true };
		public MergeForm()
		{
			Text = "ImapBackupAttachment";
			Height = 400;
			Controls.Add(panel);
			panel.Controls.Add(new Label { Text = Program.MESS, AutoSize = true });
			Server = Field("IMAP server");
			(Port = Field("Port")).Text = Program.IMAP_Port.ToString();
			UserName = Field("User name");
			(Password = Field("Password")).UseSystemPasswordChar = true;
			Output = Field("Output folder");
			BackupButton.Click += Backup;
			panel.Controls.Add(BackupButton);
			panel.Controls.Add(Status);
		}
		TextBox Field(string name)
		{
			var box = new TextBox { Width = 250 };
			panel.Controls.Add(new Label { Text = name });
			panel.Controls.Add(box);
			return box;
		}
		void Backup(object sender, EventArgs e)
		{
			try
			{
				var imap = Program.Globalimap = new ImapClient();
				// A port that is not a number makes int.Parse throw, which ends up in Status.
				imap.Connect(Server.Text, int.Parse(Port.Text));
				imap.Authenticate(UserName.Text, Password.Text);
				// Folders marked NoSelect cannot be opened, so they are skipped;
				// PersonalNamespaces[0] throws if the server reports none.
				foreach (var folder in imap.GetFolders(imap.PersonalNamespaces[0]).Where(f => !f.Attributes.HasFlag(FolderAttributes.NoSelect)))
				{
					folder.Open(FolderAccess.ReadOnly);
					var dir = Directory.CreateDirectory(Path.Combine(Output.Text, folder.FullName.ToTitleCase())).FullName;
					// Unless Program.isValid is 1, only the first Program.MaxItems messages per
					// folder are read; n restarts at 0 in each folder and prefixes names, so two
					// "a.pdf" become 0-a.pdf and 1-a.pdf.
					for (int i = 0, n = 0; i < folder.Count && (Program.isValid == 1 || i < Program.MaxItems); i++)
						foreach (var part in folder.GetMessage(i).Attachments.OfType<MimePart>())
							using (var file = File.Create(Path.Combine(dir, $"{n++}-{Path.GetFileName(part.FileName)}")))
								part.Content.DecodeTo(file);
				}
				imap.Disconnect(true);
				Status.Text = "Backup done";
			}
			catch (Exception ex)
			{
				Status.Text = ex.Message;
			}
		}
	}
}
