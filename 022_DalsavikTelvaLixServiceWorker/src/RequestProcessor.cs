using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;

using Briderix.PowerTCP.Mail;
using Security = Briderix.PowerTCP.Mail.Security;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Service;
using Dalsavik.Libraries.Tcpip;
using Dalsavik.Libraries.Xml;
using Dalsavik.Libraries.Translation;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.ServiceWorker {
	public class RequestProcessor:EmailNotificationProcessor {
		/// <summary>
		/// Shared by every poll in this process. Once a server has refused APOP, the copy-back
		/// after login keeps later polls from trying APOP again.
		/// </summary>
		private static bool UseAPOP = true;
		static void TraceBriderix(StringBuilder container, string preamble, SegmentEventArgs e) {
			// Only the first entry starts with a newline. Later entries follow the previous
			// segment text directly.
			if (container.Length == 0)
				// Start on a new line in the output instead of continuing the first incomplete line
				container.AppendLine();
			container.Append(Strings.IFormat("{0}:", preamble));
			if (e.Exception != null)
				container.AppendLine(Dalsavik.Libraries.Exception.FullMessage(e.Exception));
			if (e.Segment != null)
				container.Append(e.Segment.ToString());
		}
		class BriderixIMapAdapter:Imap, ISimpleMailClient {
			string traceState;
			StringBuilder pTraceContent;
			string Server;
			int Port;

			public BriderixIMapAdapter(bool trace, Security security) {
				Security = security;
				UseAuthentication = false;
				pTraceContent = new StringBuilder();
				traceState = "";
				if (trace)
					Trace += delegate(System.Object sender, Briderix.PowerTCP.Mail.SegmentEventArgs e) {
						RequestProcessor.TraceBriderix(TraceContent, Strings.IFormat("IMAP {0}", traceState), e);
					};
			}

			public string ClientType {
				[return: Invariant]
				get {
					return "IMAP4";
				}
			}

			public int DefaultPort {
				get {
					return Security == Security.SSL ? 993 : 143;
				}
			}

			public StringBuilder TraceContent { get { return pTraceContent; } }

			/// <summary>
			/// This only records the server and port. Login opens the session with them.
			/// </summary>
			public void Connect(string serv, int port) {
				Server = serv;
				Port = port;
			}
			
			public void Disconnect() {
			}
			
			public void Login(string user, string pass, string mailbox) {
				traceState = KB.I("LOGIN");
				ImapResponse r = Login(Server, Port, null, 0, user, pass);
				if (r.ResponseType != ImapResponseType.Status || r.Status != ImapStatus.Ok)
					throw new GeneralException(KB.K("IMAP login returned unexpected status; response was\r\n{0}"), r.ToString());
				if (!string.IsNullOrEmpty(mailbox))
					CurrentMailbox = Mailboxes[mailbox];
			}
			
			public void Logout() {
				traceState = KB.I("LOGOUT");
				// Messages flagged by DeleteMessage are removed by this purge, so it must run
				// before the base logout. GetEmailRequests always passes a mailbox name, so
				// CurrentMailbox is set by then.
				CurrentMailbox.Purge();
				base.Logout();
			}
			
			public int NumMessages() {
				traceState = KB.I("NUMMESSAGES");
				return CurrentMailbox.Messages.Count;
			}
			
			public string GetMessage(int i) {
				traceState = KB.I("GETMESSAGE");
				// Callers use 1-based numbering, and the collection is 0-based.
				ImapMessage m = CurrentMailbox.Messages[i - 1];
				return m.Get().Message.ToString();
			}
			
			public void DeleteMessage(int i) {
				traceState = KB.I("DELETEMESSAGE");
				CurrentMailbox.Messages[i - 1].Delete = true;
			}
		}
		class BriderixPopAdapter:Pop, ISimpleMailClient {
			StringBuilder pTraceContent;
			string traceState;
			string Server;
			int Port;
			public bool TryAPOP;

			public BriderixPopAdapter(bool trace, Security security, bool tryAPOP) {
				Security = security;
				UseAuthentication = false;
				// Logout and deletion stay under the caller's control. Messages are deleted only
				// after they have been stored.
				AutoLogout = false;
				AutoDelete = false;
				TryAPOP = tryAPOP;
				
				pTraceContent = new StringBuilder();
				traceState = "";
				if (trace)
					Trace += delegate(System.Object sender, Briderix.PowerTCP.Mail.SegmentEventArgs e) {
						RequestProcessor.TraceBriderix(TraceContent, Strings.IFormat("POP {0}", traceState), e);
					};
			}

			public StringBuilder TraceContent { get { return pTraceContent; } }
			
			public string ClientType {
				[return: Invariant]
				get {
					return "POP3";
				}
			}

			public int DefaultPort {
				get {
					return Security == Security.SSL ? 995 : 110;
				}
			}

			public void Connect(string serv, int port) {
				Server = serv;
				Port = port;
			}
			
			public void Disconnect() {
			}
			
			public void Login(string user, string pass, string mailbox) {
				traceState = KB.I("LOGIN");
				if (TryAPOP)
					try {
						Login(Server, Port, null, 0, user, pass, PopLoginMethod.Apop);
					} catch (ProtocolException err) {
						// The fallback depends on this exact library message text. Any other
						// ProtocolException, or different wording, is rethrown and the login
						// fails.
						if (err.Message == KB.I("This server does not appear to support APOP")) {
							// Server does not support APOP, so disable its trial from now on and try a cleartext login.
							TryAPOP = false;
							Login(Server, Port, null, 0, user, pass, PopLoginMethod.Clear);
							return;
						}
						throw;
					}
				else
					Login(Server, Port, null, 0, user, pass, PopLoginMethod.Clear);
			}
			
			public void Logout() {
				traceState = KB.I("LOGOUT");
				base.Logout();
			}
			
			public int NumMessages() {
				return Messages.Length;
			}
			
			public string GetMessage(int i) {
				traceState = KB.I("GETMESSAGE");
				PopMessage m = Messages[i - 1];
				return m.Get().Message.ToString();
			}
			
			public void DeleteMessage(int i) {
				traceState = KB.I("DELETEMESSAGE");
                // The POP3 delete mark only takes effect when the session ends with Logout. If
                // retrieval throws first, the server keeps every message and they are fetched
                // again on the next poll.
                Messages[i - 1].Delete = true;
			}
		}
		public RequestProcessor(ServiceBase serviceBase, MB3Client dbSession)
			:
			base(serviceBase, dbSession) {
			rejectedForReply = new Dictionary<string, List<RejectionMessage>>();
			dsmb.EnsureDataTableExists(dsMB.Schema.T.EmailRequest, dsMB.Schema.T.ActiveRequestor, dsMB.Schema.T.Requestor, dsMB.Schema.T.RequestState, dsMB.Schema.T.RequestStateHistory, dsMB.Schema.T.Request, dsMB.Schema.T.Contact, dsMB.Schema.T.RequestAcknowledgement);
		}

		string GetTextDescription(EmailMessage mm) {
			string contentType = mm.GetHeaderField("content-type").ToLower();
			// Rich text is checked before plain text. Any other type, including HTML or multipart,
			// falls through to the attachment search and may yield an empty string.
			if (contentType.IndexOf(KB.I("text/richtext")) >= 0) {
				using (RichTextBox r = new RichTextBox()) {
					r.Rtf = mm.Body;
					return r.Text;
				}
			}
			else if (contentType.IndexOf(KB.I("text/plain")) >= 0) {
				return mm.Body;
			}

			// Otherwise do a search through all the alternate parts until we find something that looks OK
			return getAllPlainText(mm);
		}
		/// <summary>
		/// Depth-first search. A text/plain part is taken whole without searching its children.
		/// Parts are joined by a blank line, so "a" and "b" give "a\r\n\r\nb".
		/// </summary>
		string getAllPlainText(EmailMessage mm) {
			List<string> messages = new List<string>();
			foreach (EmailMessage m in mm.attachments.Values) {
				if (m.GetHeaderField("content-type").ToLower().IndexOf(KB.I("text/plain")) >= 0) {
					messages.Add(m.Body);
					continue;
				}
				// If not an easy choice, look for sublayers recursively
				string s = getAllPlainText(m);
				if (s.Length > 0) {
					messages.Add(s);
				}
			}
			return string.Join("\r\n\r\n", messages.ToArray());
		}

		public void DoEmailRequests() {
			GetEmailRequests();
			ProcessEmailRequests();
		}

		void GetEmailRequests() {
			ISimpleMailClient smc = null;
			int port = 0;
			var clientType = "";
			bool tracing = serviceBase.LoggingLevel == ServiceBase.MsgLevel.Verbose;
			try {
				if (string.IsNullOrEmpty(ServiceConfiguration.MailServer))
					throw new TelvaLixServiceWorkerException(KB.K("The incoming mail server parameter is not set."));
				port = ServiceConfiguration.MailPort;
				string username = ServiceConfiguration.MailUserName == null ? string.Empty : ServiceConfiguration.MailUserName;
				string password = ServiceConfiguration.MailEncryptedPassword == null ? string.Empty : Dalsavik.TelvaLix.Database.Service.ServicePassword.Decode(ServiceConfiguration.MailEncryptedPassword);
				switch ((DatabaseEnums.MailServerType)ServiceConfiguration.MailServerType) {
				case DatabaseEnums.MailServerType.POP3NoSecurity:
					smc = new BriderixPopAdapter(tracing, Security.None, UseAPOP);
					break;
				case DatabaseEnums.MailServerType.POP3SSL:
					smc = new BriderixPopAdapter(tracing, Security.SSL, UseAPOP);
					break;
				case DatabaseEnums.MailServerType.POP3StartTLS:
					smc = new BriderixPopAdapter(tracing, Security.StartTLS, UseAPOP);
					break;
				case DatabaseEnums.MailServerType.IMAPNoSecurity:
					smc = new BriderixIMapAdapter(tracing, Security.None);
					break;
				case DatabaseEnums.MailServerType.IMAPSSL:
					smc = new BriderixIMapAdapter(tracing, Security.SSL);
					break;
				case DatabaseEnums.MailServerType.IMAPStartTLS:
					smc = new BriderixIMapAdapter(tracing, Security.StartTLS);
					break;
				default:
					throw new TelvaLixServiceWorkerException(KB.K("The incoming mail server type is not supported."))
						.WithContext(new MessageExceptionContext(KB.K("Mail Server Type: {0}"), ServiceConfiguration.MailServerType));
				}
				// Port 0 means the protocol default. For example, POP3 over SSL uses 995 and IMAP
				// over StartTLS uses 143.
				if (port == 0)
					port = smc.DefaultPort;
				// Captured before connecting so that error context can name the protocol.
				clientType = smc.ClientType;
				smc.Connect(ServiceConfiguration.MailServer, port);
				smc.Login(username, password, string.IsNullOrEmpty(ServiceConfiguration.MailboxName) ? KB.I("INBOX") : ServiceConfiguration.MailboxName);
				if (smc is BriderixPopAdapter)
					UseAPOP = ((BriderixPopAdapter)smc).TryAPOP;
				// Emptying the local table first means the per-message Update only inserts rows
				// added in this run.
				dsmb.T.EmailRequest.Clear();
				dsmb.AcceptChanges();
				int numMessages = smc.NumMessages();
				serviceBase.log(ServiceBase.MsgLevel.Log, Strings.Format(KB.K("Retrieving {0} E-mail {0.IsOne ? message : messages }"), numMessages));
				for (int i = 1; i <= numMessages; ++i) {
					serviceBase.log(ServiceBase.MsgLevel.Verbose, Strings.Format(KB.K("Get message {0}"), i));
					string message;
					try {
						message = smc.GetMessage(i);
					}
					catch (GeneralException e) {
						// The message is skipped before DeleteMessage, so it stays on the server
						// and is retried on the next poll.
						if (e.InnerException is System.IO.IOException) {
							// On bad network connections, the Pop3 GetMessage will terminate this way on a 'get'
                            serviceBase.log(ServiceBase.MsgLevel.Error, Dalsavik.Libraries.Exception.FullMessage(e));
                            continue;
                        }
						// Otherwise it's some rare, bad, problem... just continue up to our exception handler
						throw;
                    }
					serviceBase.log(ServiceBase.MsgLevel.Verbose, Strings.Format(KB.K("Process and parse message {0}"), i));
					EmailMessage mm = new EmailMessage(message);
					EmailAddress fromAddress = mm.From;

					// A message with no From address is reported but not stored. Execution still
					// reaches DeleteMessage below, so it is dropped from the mailbox.
					if (string.IsNullOrEmpty(fromAddress.Address)) {
						(serviceBase.Service).DisplayError(Dalsavik.Libraries.Exception.FullMessage(
							new GeneralException(KB.K("Missing From address in message")).WithContext(new MessageExceptionContext(KB.K("Message {0}"), message))));
					}
					else {
						serviceBase.log(ServiceBase.MsgLevel.Verbose, Strings.Format(KB.K("Retrieved message from '{0}'"), fromAddress.Address));
						dsMB.EmailRequestRow newReq = dsmb.T.EmailRequest.AddNewEmailRequestRow();
						newReq.F.ProcessingState = dsMB.EmailRequestRow.ProcessingStateEnum.PNew;
						newReq.F.MailMessage = message;
						newReq.F.RequestorEmailAddress = fromAddress.ToString();
						// The row is saved before the message is marked for deletion. If the save
						// throws, nothing is deleted and the message is not lost.
						DB.Update(dsmb);
					}
					serviceBase.log(ServiceBase.MsgLevel.Verbose, Strings.Format(KB.K("Delete message {0}"), i));
					smc.DeleteMessage(i);
					// We could ProcessOneEmail(mm) here, but since we want to get all the email messages before creating requests (to avoid getting confused)
					// and this saves a little memory (no need to keep any EmailMessage objects around but one at a time)
					// we just retrieve them all from the server first.
				}
				smc.Logout();
			}
			catch (TelvaLixServiceWorkerException e) {
				// Configuration errors get server context but no trace. Everything else is wrapped
				// and gets the trace below.
				throw e.WithContext(new MessageExceptionContext(KB.K("{0} Server '{1}' on port {2}"), clientType, ServiceConfiguration.MailServer, port));
			}
			catch (System.Exception e) {
				Dalsavik.Libraries.Exception ex = new TelvaLixServiceWorkerException(e, KB.K("Error during retrieval of E-mail requests"))
					.WithContext(new MessageExceptionContext(KB.K("{0} Server '{1}' on port {2}"), clientType, ServiceConfiguration.MailServer, port));
				// The trace is only collected at Verbose logging.
				throw ex.WithContext(new MessageExceptionContext(KB.K("Trace:{0}"), tracing && smc != null ? smc.TraceContent.ToString() : KB.K("require Maximum logging for trace").Translate()));
			}
			finally {
				if (smc != null)
					smc.Dispose();
			}
		}
		struct RejectionMessage {
			public string Subject;
			public string Body;
			public RejectionMessage(string subject, string body) {
				Subject = subject;
				Body = body;
			}
		}
		Dictionary<string, List<RejectionMessage>> rejectedForReply;
		void ProcessEmailRequests() {
			try {
				// Rows are re-read by state from the database. PNew rows left by earlier runs are
				// processed too.
				dsmb.T.EmailRequest.Clear();
				dsmb.AcceptChanges();
				DB.ViewAdditionalRows(dsmb, dsMB.Schema.T.RequestState);
				// EmailRequest table needs to be re-read since EmailProcessing may also add new rows to it during this function.
				DB.ViewAdditionalRows(dsmb, dsMB.Schema.T.EmailRequest, new SqlExpression(dsMB.Path.T.EmailRequest.F.ProcessingState).Eq(SqlExpression.Constant((long)dsMB.EmailRequestRow.ProcessingStateEnum.PNew)));
				serviceBase.log(ServiceBase.MsgLevel.Log, Strings.Format(KB.K("Processing {0} E-mail {0.IsOne ? message : messages }"), dsmb.T.EmailRequest.Rows.Count));
				for (int i = 0; i < dsmb.T.EmailRequest.Rows.Count; ++i) {
					ProcessOneEmail(dsmb.T.EmailRequest[i].F.Id);
				}
				// Replies are sent only after every email is processed, so each sender's
				// rejections are sent together in this run.
				ProcessRejections();
			} catch (TelvaLixServiceWorkerException) {
				throw;
			} catch (System.Exception e) {
				throw new TelvaLixServiceWorkerException(e, KB.K("Error during processing of E-mail requests"));
			}
		}
		void ProcessOneEmail(Guid emailRequestID) {
			// A separate dataset per email keeps one failed email's pending changes out of the
			// others.
			using (dsMB ds = new dsMB(DB)) {
				ds.EnsureDataTableExists(dsMB.Schema.T.EmailRequest, dsMB.Schema.T.ActiveRequestor, dsMB.Schema.T.Requestor, dsMB.Schema.T.RequestState, dsMB.Schema.T.RequestStateHistory, dsMB.Schema.T.Request, dsMB.Schema.T.Contact, dsMB.Schema.T.RequestAcknowledgement);
				// Re-read the EmailRequest row, since it might have be changed (by ourselves or some other clients) on the server
				DB.ViewAdditionalRows(ds, dsMB.Schema.T.EmailRequest, new SqlExpression(dsMB.Path.T.EmailRequest.F.Id).Eq(SqlExpression.Constant(emailRequestID)));
				// Exactly one row is expected for the Id. Anything else aborts the whole
				// processing pass.
				if (ds.T.EmailRequest.Rows.Count != 1)
					throw new GeneralException(KB.K("Failed to locate Email Request {0} for processing."), emailRequestID);
				dsMB.EmailRequestRow emailRequestRow = ds.T.EmailRequest[0];
				SequenceCountManager rsm = null;
				try {
					rsm = new SequenceCountManager(DB, dsMB.Schema.T.RequestSequenceCounter, dsMB.Schema.V.WRSequence, dsMB.Schema.V.WRSequenceFormat);
					// The checkpoint is taken before any number is consumed, so Rollback restores
					// the state as it was on entry.
					SequenceCountManager.CheckpointData rollback = rsm.Checkpoint();
					EmailMessage message = new EmailMessage(emailRequestRow.F.MailMessage);
					EmailAddress fromAddress = new EmailAddress(emailRequestRow.F.RequestorEmailAddress);

					// The do-while runs at most 10 attempts. Success returns. Setting the count to
					// 0 makes the next decrement -1 and ends the loop. Only a unique-constraint violation uses
					// up the remaining attempts.
					int retryCount = 10;
					do {
						dsMB.RequestorRow requestor = null;
						try {
							// Case-insensitive, so a mail from the service's own mailbox is
							// rejected in any letter case.
							if (ServiceConfiguration.MailUserName != null && string.Compare(fromAddress.Address, ServiceConfiguration.MailUserName, true) == 0) {
								throw new GeneralException(KB.K("The 'from address' is the same as the email address used for incoming request emails. To prevent a cycle of endless emails, this email will be ignored."));
							}
							// Only contacts whose Hidden is null are considered, and both parent
							// rows are fetched so Requestor and Code are available below.
							DB.ViewAdditionalRows(ds, dsMB.Schema.T.ActiveRequestor, new SqlExpression(dsMB.Path.T.ActiveRequestor.F.ContactID.F.Hidden).IsNull()
								.And(new SqlExpression(dsMB.Path.T.ActiveRequestor.F.ContactID.F.Email).Eq(SqlExpression.Constant(fromAddress.Address.ToLower()))), (SqlExpression[])null,
								new DBI_PathToRow[] { dsMB.Path.T.ActiveRequestor.F.ContactID.PathToReferencedRow, dsMB.Path.T.ActiveRequestor.F.RequestorID.PathToReferencedRow });
							if (ds.T.ActiveRequestor.Rows.Count > 0) {
								// Some pre-existing customer... do we match to a Requestor?
								var addrNames = new List<string>();
								foreach (dsMB.ActiveRequestorRow l in ds.T.ActiveRequestor.Rows) {
									// Only non-hidden Requestors count. The first one found is
									// used, and every match is listed for the duplicate warning.
									if (l.RequestorIDParentRow != null && l.RequestorIDParentRow.IsHiddenNull()) {
										if (requestor == null) {
											requestor = l.RequestorIDParentRow;
										}
										addrNames.Add(l.ContactIDParentRow.F.Code);
									}
								}
								if (requestor == null) {
									SetNoRequestor(emailRequestRow, fromAddress.Address, message, new GeneralException(
										KB.K("E-mail request from {0} matches e-mail address of Contact '{1}', but that Contact is not a Requestor."), 
										fromAddress.Address, ds.T.ActiveRequestor[0].ContactIDParentRow.F.Code));
								} else if (addrNames.Count > 1) {
									// More than one Requestor with this as their e-mail address... we continue with the use the first
									StringBuilder addrNamesBuilder = new StringBuilder();
									addrNamesBuilder.Append(Strings.Format(KB.K("The email address '{0}' is being used by {1} TelvaLix Requestors:"), fromAddress.Address, addrNames.Count));
									int separatorCount = 0;
									foreach (string n in addrNames) {
										if (++separatorCount > 1)
											addrNamesBuilder.Append(KB.I(", "));
										addrNamesBuilder.Append(n);
									}
									serviceBase.log(ServiceBase.MsgLevel.Error, addrNamesBuilder.ToString());
									serviceBase.log(ServiceBase.MsgLevel.Error, Strings.Format(KB.K("The requestor '{0}' will be used for the email address '{1}'"), requestor.ContactIDParentRow.F.Code, fromAddress.Address));
								}
							} else if (!ServiceConfiguration.AutomaticallyCreateRequestors) {
								SetNoRequestor(emailRequestRow, fromAddress.Address, message, new GeneralException(KB.K("E-mail request from {0} does not match the e-mail address of any Requestor"), fromAddress.Address));
							} else {
								// Must create a new contact record, and a requestor record.
								// Step 1. Find a description for it that does not conflict with any existing contact record.
								string description = fromAddress.Description;
								// At most 100 probes. If "Jo Smith" is taken, it tries "Jo Smith
								// 0", then "Jo Smith 1", and so on. If every probe conflicts, "Jo
								// Smith 99" is used unchecked, and an insert conflict then falls
								// into the retry path.
								for (int i = 0; i < 100; ++i) {
									// The probe uses the shared dsmb, so the rows it reads never
									// become part of ds or its Update.
									dsmb.T.Contact.Clear();
									dsmb.T.Contact.AcceptChanges();
									DB.ViewAdditionalRows(dsmb, dsMB.Schema.T.Contact, new SqlExpression(dsMB.Path.T.Contact.F.Code).Eq(SqlExpression.Constant(description)));
									if (dsmb.T.Contact.Rows.Count == 0)
										break;
									description = Strings.IFormat("{0} {1}", fromAddress.Description, i);
								}
								// Add the new contact row
								dsMB.ContactRow c = ds.T.Contact.AddNewContactRow();
								c.F.Code = description;
								// Stored lower-cased to match the lower-cased address used by the
								// Contact lookup above.
								c.F.Email = fromAddress.Address.ToLower();
								// It would be nice to set Phone1 here, but our address patterns aren't robust enough, as fromAddress.Address may or may not contain a phone number

								// Add a new requestor row
								requestor = ds.T.Requestor.AddNewRequestorRow();
								requestor.F.ContactID = c.F.Id;
								serviceBase.log(ServiceBase.MsgLevel.Verbose, Strings.Format(KB.K("Creating a Requestor record for {0} with Contact Code {1}"), fromAddress.Address, description));
							}

							// And finally create a request!
							// We could check to see if there is already a request with this sender and subject line in order to add additional information to an existing work request.
							// However, it seems unlikely to us that anyone would begin a new request when their intention was to provide more information on an old one, so
							// we'll avoid that failure mode.
							if (requestor == null) {
								// Save the notifications to email
								DB.Update(ds);
								return;
							}
							dsMB.RequestRow request = ds.T.Request.AddNewRequestRow();
							// An XML body may supply the number. It is only taken from the
							// sequence when it is still empty after SetRequest.
							request.F.Number = string.Empty; // Blank the request number so that SetRequest can set it from the XML.
							// Removes CRLF left by header folding so the subject is a single line.
							request.F.Subject = message.Subject.Replace("\r\n", "");
							request.F.RequestorID = requestor.F.Id;
							// The description part is pretty simply done with Outlook-generated emails but research has shown Outlook 2003 and Mac's FirstClass Intranet and company 
							// have introduced some complication in forwarding emails... a forwarded email looks completely like an embedded message (i.e. it is an
							// attachment of the outgoing email). Perhaps ideally we would go through all the "MIME parts" of the incoming email and parse all the
							// plain/text and HTML fragments, building a composite description out of that. Of course we would have to strip the HTML and try to preserve
							// a degree of formatting too.
							string messageText = GetTextDescription(message);
							// If the body is not an XML request, the whole text becomes the
							// description.
							if (!XmlRequest.SetRequest(request, messageText)) {
								request.F.Description = messageText;
							}
							if (string.IsNullOrEmpty(request.F.Number)) {
								request.F.Number = rsm.GetFormattedFirstReservedSequence();
								rsm.ConsumeFirstReservedSequence();
							}
							dsMB.RequestStateHistoryRow competedRequestStateHistory = (dsMB.RequestStateHistoryRow)DB.AddNewRowAndBases(ds, dsMB.Schema.T.RequestStateHistory);
							competedRequestStateHistory.F.RequestID = request.F.Id;
							competedRequestStateHistory.F.Comment = KB.K("Generated by @Requests").Translate();
							competedRequestStateHistory.F.CommentToRequestor = KB.K("Your work request has been received and will now be reviewed.").Translate();
							// The request, its history and the completed EmailRequest row are
							// committed in a single Update.
							emailRequestRow.F.ProcessingState = dsMB.EmailRequestRow.ProcessingStateEnum.PCompleted;
							emailRequestRow.F.RequestID = request.F.Id;
							DB.Update(ds);
							serviceBase.log(ServiceBase.MsgLevel.Verbose, Strings.Format(KB.K("Request from {0} created as {1}"), fromAddress.Address, request.F.Number));
							return;
						}
						catch (System.Exception ex) {
							// Avoid having any problems with the commit processing invariant check
							ds.T.Request.RejectChanges();
							ds.T.RequestStateHistory.RejectChanges();
							ds.T.Contact.RejectChanges();
							ds.T.Requestor.RejectChanges();

							// Roll back any lost ground in creation of work request numbers (we don't want gaps if a transaction is rolled back).
							rsm.Rollback(rollback);

							InterpretedDbException exI = ex as InterpretedDbException;
							// If all attempts hit conflicts, the last one marks the row PNoRequestors
							// and queues the reply, and the final Update saves that state.
							if (exI != null && exI.InterpretedErrorCode == InterpretedDbExceptionCodes.ViolationUniqueConstraint) {
								// Remain ready to re-try this in case of a request number conflict
								if (retryCount <= 1)
									SetNoRequestor(emailRequestRow, fromAddress.Address, message, ex);
								continue;
							}
							emailRequestRow.SetRequestIDNull();
							emailRequestRow.F.ProcessingState = dsMB.EmailRequestRow.ProcessingStateEnum.PRejected;
							emailRequestRow.F.Comment = Dalsavik.Libraries.Exception.FullMessage(ex);
							serviceBase.log(ServiceBase.MsgLevel.Verbose, Strings.Format(KB.K("Request from {0} rejected: {1}"), fromAddress.Address, emailRequestRow.F.Comment));
							// We need to notify the user with an email so that they can correct their email request and resend it, unless the email came from our own address.
							if (string.Compare(fromAddress.Address, ServiceConfiguration.MailUserName, true) != 0) {
								AddRejectionReply(fromAddress.Address, message, emailRequestRow.F.Comment);
							}
							// Forces the loop to end after this pass. The rejected state is saved
							// by the Update after the loop.
							retryCount = 0;
							continue;
						}
					} while (--retryCount > 0);
					// Reached only after a rejection or exhausted retries. It saves the
					// EmailRequest state set in the catch block.
					DB.Update(ds);
				}
				finally {
					// Releases any sequence reservation, whether processing succeeded or threw.
					if (rsm != null)
						rsm.Destroy();
				}
			}
		}
		/// <summary>
		/// The caller saves the row. This only sets its state and queues the reply.
		/// </summary>
		void SetNoRequestor(dsMB.EmailRequestRow emailRequest, string fromAddress, EmailMessage message, System.Exception ex) {
			emailRequest.SetRequestIDNull();
			emailRequest.F.ProcessingState = dsMB.EmailRequestRow.ProcessingStateEnum.PNoRequestors;
			emailRequest.F.Comment = Dalsavik.Libraries.Exception.FullMessage(ex);
			serviceBase.log(ServiceBase.MsgLevel.Verbose, Strings.Format(KB.K("Request from {0} rejected: {1}"), fromAddress, emailRequest.F.Comment));
			AddRejectionReply(fromAddress, message, emailRequest.F.Comment);
		}
		void AddRejectionReply(string fromAddress, EmailMessage original, string messageToConvey) {
			List<RejectionMessage> l;
			if (!rejectedForReply.TryGetValue(fromAddress, out l)) {
				l = new List<RejectionMessage>();
				rejectedForReply.Add(fromAddress, l);
			}
			StringBuilder emailMessage = new StringBuilder();
			emailMessage.AppendLine(KB.K("Your request was denied for the reasons outlined below").Translate());
			emailMessage.AppendLine();
			emailMessage.AppendLine(messageToConvey);
			// Some older versions of Evolution mail client seem to have trouble with an empty orginal email portion in the body - there must be something left here or you get a problem
			if (original.Body != null && original.Body.Length > 0) {
				emailMessage.AppendLine();
				emailMessage.AppendLine(KB.K("Your original request was:").Translate());
				emailMessage.Append(GetTextDescription(original));
			}
			l.Add(new RejectionMessage(
				original.Subject,
				emailMessage.ToString()
			));
		}
		void ProcessRejections() {
			if (rejectedForReply.Count == 0) {
				return;
			}
			serviceBase.log(ServiceBase.MsgLevel.Log, Strings.Format(KB.K("Processing rejection notifications for {0} {0.IsOne ?  requestor : requestors }"), rejectedForReply.Count));
			foreach (string k in rejectedForReply.Keys) {
				List<RejectionMessage> requests = rejectedForReply[k];
				serviceBase.log(ServiceBase.MsgLevel.Verbose, Strings.Format(KB.K("{0} rejection {0.IsOne ? message : messages } for {1}"), requests.Count, k));
				SendRejectionEmail(k, requests);
			}
			// Only reached if every send succeeds. If a send throws, every queued reply stays in
			// the map, including ones already sent.
			rejectedForReply.Clear();
		}
		void SendRejectionEmail(string toWhom, List<RejectionMessage> messagesToSend) {
			foreach (RejectionMessage r in messagesToSend) {
				using (MailMessage m = smtp.NewMailMessage(new MailAddress(toWhom))) {
					// The specific request subject is placed at the end of the email. 
					m.Subject = ServiceConfiguration.RequestorNotificationSubjectPrefix;
					m.Subject += r.Subject;
					m.Body = r.Body;
					smtp.Send(m);
				}
			}
		}
	}
}
