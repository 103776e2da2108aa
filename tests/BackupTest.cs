/*
 * Drives the form against an IMAP server on localhost:143 that has a tester mailbox, checking a
 * login failure first and then a full backup.
 */
using LorsaRix.Common;
using System.IO;
using Xunit;

public class BackupTest
{
	[Fact]
	public void BackupSavesAttachmentsOfEachFolder()
	{
		var output = Path.GetRandomFileName();
		var form = new MergeForm();
		form.Server.Text = "localhost";
		form.Port.Text = "143";
		form.UserName.Text = "tester";
		form.Password.Text = "wrong";
		form.Output.Text = output;
		// PerformClick only raises Click when the button can be selected, which needs the form
		// shown.
		form.Show();
		form.BackupButton.PerformClick();
		Assert.Contains("Authentication", form.Status.Text);
		form.Password.Text = "secret";
		form.BackupButton.PerformClick();
		Assert.Equal("Backup done", form.Status.Text);
		Assert.Equal(10, Directory.GetFiles(Path.Combine(output, "Inbox")).Length);
		// The 0- prefix holds because the counter restarts in each folder.
		Assert.Equal("w.txt", File.ReadAllText(Path.Combine(output, "A", "Work", "0-w.txt")).Trim());
	}
}
