/*
 * Read-only record of a contact's name, mail address and phone, plus a flag marking the contact as
 * deleted.
 */
namespace Dalsavik.TelvaLix.ServiceWorker.Email
{
	public class ContactInformation
	{
		public readonly string Name;
		public readonly string MailTo;
		public readonly string Phone;
		public readonly bool IsDeleted;

		public ContactInformation(bool deleted, string name, string mailto, string phone)
		{
			IsDeleted = deleted;
			Name = name;
			MailTo = mailto;
			Phone = phone;
		}
	}
}
