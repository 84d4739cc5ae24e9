using System;
using System.Collections.Generic;

namespace Dalsavik.Libraries.DataFlow {
	/// <summary>
	/// This class implements the <see cref="Channel"/> interface for a collection of other Channels.
	/// Its typical use is for a group of controls with bindings to target-changes (posting).
	/// </summary>
	public class ChannelGroup : Channel {
		readonly List<Channel> Channels;
		public class ChannelIdentification : IExceptionContext {
			public ChannelIdentification(Channel source) {
				Source=source;
			}
			public readonly Channel Source;
			#region IExceptionContext Methods
			public string GetPhrase() {
				return null;
			}
			#endregion
		}
		public ChannelGroup(params Channel[] channels) {
			Channels = new List<Channel>(channels);
		}

		public void Add(Channel ch) {
			Channels.Add(ch);
		}

		#region Channel Members
		public IEnumerator<Channel> GetEnumerator() {
			return Channels.GetEnumerator();
		}

		#region IChannel Members
		/// <summary>
		/// Stops at the first failing channel; earlier channels stay transferred and later ones are
		/// not attempted.
		/// </summary>
		public void Transfer() {
			foreach (Channel ch in Channels) {
				try {
					ch.Transfer();
				} catch (System.Exception e) {
					// The failing channel is attached as context and the original exception is
					// rethrown with its stack trace kept.
					Exception.AddContext(e, new ChannelIdentification(ch));
					throw;
				}
			}
		}
		#endregion

		#endregion
	}
}
