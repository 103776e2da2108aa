// Stand-in for Aspose.Email: ImapClient is MailKit's.
namespace Aspose.Email.Clients.Exchange.WebService { }
namespace Aspose.Email.Mapi { }
namespace Aspose.Email.Tools.Converters { }
namespace Aspose.Email.Clients.Imap
{
	/// <summary>
	/// Unlike Aspose's own ImapClient, this one is MailKit's.
	/// </summary>
	public class ImapClient : MailKit.Net.Imap.ImapClient { }
}
namespace Aspose.Email.Storage.Pst
{
	public class PersonalStorage { }
	public class FolderInfo { }
}
