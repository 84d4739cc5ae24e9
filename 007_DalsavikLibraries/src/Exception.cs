using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;

using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries
{
	/// <summary>
	/// Represents errors that occur within the .NET framework.  Other classes will derive from
	/// this class rather than directly from System.Exception.
	/// </summary>
	public class Exception : System.Exception
	{
		readonly bool UseFormatting;
		readonly object[]? FormattingParameters;
		protected readonly Dalsavik.Libraries.Translation.Key MessageKey;
		public override string Message
		{
			get
			{
				if (UseFormatting)
					return Strings.Format(Dalsavik.Libraries.Application.InstanceMessageCultureInfo,
						MessageKey, FormattingParameters!);
				else
					return MessageKey.Translate();
			}
		}

		protected Exception(Dalsavik.Libraries.Translation.Key msgKey)
			: this(null, msgKey)
		{
		}

		protected Exception(System.Exception? inner, Dalsavik.Libraries.Translation.Key msgKey)
			: base(null, inner)
		{
			this.MessageKey = msgKey;
		}

		protected Exception(Dalsavik.Libraries.Translation.Key msgKey, params object[] p)
			: this(null, msgKey)
		{
			UseFormatting = true;
			FormattingParameters = p;
		}

		protected Exception(System.Exception? inner, Dalsavik.Libraries.Translation.Key msgKey, params object[] p)
			: this(inner, msgKey)
		{
			UseFormatting = true;
			FormattingParameters = p;
		}

		private static WeakHashtable OtherExceptionContexts = new WeakHashtable();
		[Conditional("DEBUG")]
		public static void ScrubExceptionContexts()
		{
			OtherExceptionContexts.Scrub();
		}
		public static System.Exception AddContext(System.Exception e, object? iContextObject)
		{
			IExceptionContext? context = iContextObject as IExceptionContext;
			if (context == null)
				return e;
			Dalsavik.Libraries.Exception? tle = e as Dalsavik.Libraries.Exception;
			if (tle != null)
				return tle.WithContext(context);
			else
			{
				lock (OtherExceptionContexts)
				{
					if (!OtherExceptionContexts.ContainsKey(e))
						OtherExceptionContexts.Add(e, new List<IExceptionContext>(1));
					var l = (List<IExceptionContext>)OtherExceptionContexts[e];
					l.Add(context);
				}
			}
			return e;
		}
		public Exception WithContext(object? iContextObject)
		{
			IExceptionContext? context = iContextObject as IExceptionContext;
			if (context == null)
				return this;
			if (exceptionContexts == null)
				exceptionContexts = new List<IExceptionContext>();
			exceptionContexts.Add(context);
			return this;
		}

		public static List<IExceptionContext> GetContexts(System.Exception e)
		{
			Dalsavik.Libraries.Exception? tle = e as Dalsavik.Libraries.Exception;
			if (tle != null && tle.exceptionContexts != null)
				return tle.exceptionContexts;
			else if (OtherExceptionContexts.ContainsKey(e))
				return (List<IExceptionContext>)OtherExceptionContexts[e];
			else
				return new List<IExceptionContext>();
		}

		/// <summary>
		/// Indicate that this exception will no longer be needed and that any associated resources (e.g.
		/// as created by AddContext) may be released.
		/// </summary>
		/// <param name="e"></param>
		public static void DoneWithContexts(System.Exception e)
		{
			lock (OtherExceptionContexts)
			{
				if (OtherExceptionContexts.ContainsKey(e))
				{
					((List<IExceptionContext>)OtherExceptionContexts[e]).Clear();
					OtherExceptionContexts.Remove(e);
				}
			}
		}

		// List of context for additional information per exception
		private List<IExceptionContext>? exceptionContexts;

		public static string FullMessage(System.Exception ex, bool includeHelpLink = false)
		{
			System.Text.StringBuilder sb = new();
			AddFullMessage(sb, ex);
			// Remove the trailing NewLine string
			if (sb.Length > System.Environment.NewLine.Length)
				sb.Length -= System.Environment.NewLine.Length;
			if (includeHelpLink && ex is IExceptionHelpLink ehl)
			{
				sb.AppendLine();
				sb.Append(KB.K("Some help may be available at the link").Translate());
				sb.Append(" ");
				sb.Append(ehl.GetHelpLink());
			}
			return sb.ToString();
		}

		public static void AddFullMessage(StringBuilder sb, System.Exception ex, int indent = 0)
		{
			if (ex is not System.AggregateException && ex.Message != null)
			{
				sb.Append(' ', indent);
				sb.AppendLine(ex.Message);
			}
			AddInnerMessages(sb, ex, indent);
		}

		public static void AddInnerMessages(StringBuilder sb, System.Exception ex, int indent = 0)
		{
			if (ex is AggregateException aggregateException && aggregateException.InnerExceptions.Count > 1)
			{
				for (int i = 0; i < aggregateException.InnerExceptions.Count; i++)
				{
					if (i > 0)
						sb.AppendLine();
					AddFullMessage(sb, aggregateException.InnerExceptions[i], indent + 2);
				}
			}
			else if (ex.InnerException != null)
				AddFullMessage(sb, ex.InnerException, indent);
			foreach (IExceptionContext c in GetContexts(ex))
			{
				string? ctx = c.GetPhrase();
				if (ctx != null)
				{
					sb.Append(' ', indent);
					sb.AppendLine(ctx);
				}
			}
		}

		/// <summary>
		/// A Trivial helper that throws a system.exception from a collection of system.exceptions that may or may not be empty
		/// </summary>
		/// <param name="aggregateExceptions"></param>
		public static void ThrowIfAggregateExceptions(IEnumerable<System.Exception> aggregateExceptions, Key? messageToUseForAggregateException = null, IExceptionContext? context = null)
		{
			// No Exception
			if (aggregateExceptions.Count() == 0)
				return;

			// Single Exception
			if (aggregateExceptions.Count() == 1)
				throw Exception.AddContext(aggregateExceptions.First(), context);

			// Multiple Exception
			if (messageToUseForAggregateException == null)
				throw Exception.AddContext(new AggregateException(aggregateExceptions), context);
			else
				throw Exception.AddContext(new GeneralException(new AggregateException(aggregateExceptions), messageToUseForAggregateException), context);
		}
	}
	/// <summary>
	/// Additional information attached to an exception, shown as a phrase after its message.
	/// </summary>
	public interface IExceptionContext
	{
		string? GetPhrase();
	}
	/// <summary>
	/// An exception that can refer the user to a help page.
	/// </summary>
	public interface IExceptionHelpLink
	{
		string GetHelpLink();
	}
	/// <summary>
	/// <see cref="Exception.FullMessage"/> as a method of any exception.
	/// </summary>
	public static class ExceptionExtensions
	{
		public static string FullMessage(this System.Exception ex, bool includeHelpLink = false)
		{
			return Exception.FullMessage(ex, includeHelpLink);
		}
	}
}
