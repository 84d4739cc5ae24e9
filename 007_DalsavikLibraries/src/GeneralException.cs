using System;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries
{
	/// <summary>
	/// Represents errors that other modules or libraries may thrown.  It is up to the caller
	/// to decide if catching such errors is meaningful.
	/// </summary>
	public class GeneralException : Exception
	{
		protected GeneralException(System.Exception inner, Translation.Key msgKey)
			: base(inner, msgKey)
		{
		}

		public GeneralException(System.Exception inner, Translation.Key msgKey, params object[] p)
			: base(inner, msgKey, p)
		{
		}

		protected GeneralException(Translation.Key msgKey)
			: this(null, msgKey)
		{
		}

		public GeneralException(Translation.Key msgKey, params object[] p)
			: this(null, msgKey, p)
		{
		}
	}

	/// <summary>
	/// Implements IExceptionContext for a message and possibly formatting parameters.
	/// </summary>
	public class MessageExceptionContext : IExceptionContext
	{
		readonly Key ContextMessageFormat;
		readonly object[]? ParamList;
		public MessageExceptionContext(Key contextMessageFormat, params object[] paramList)
		{
			ContextMessageFormat = contextMessageFormat;
			ParamList = paramList;
		}
		public MessageExceptionContext(Key contextMessage)
			: this(GeneralKeyBuilder.T("{0}"), new object[] { contextMessage })
		{
		}
		public string GetPhrase()
		{
			if (ParamList == null)
				return ContextMessageFormat.Translate();
			else
				return Strings.Format(Dalsavik.Libraries.Application.InstanceMessageCultureInfo, ContextMessageFormat, ParamList);
		}
	}
	/// <summary>
	/// Represents error that other modules or libraries may thrown.
	/// This is same as GeneralException, except it tries to go find a help page link.
	/// </summary>
	public class GeneralExceptionWithHelpLink : GeneralException, IExceptionHelpLink
	{
		protected GeneralExceptionWithHelpLink(System.Exception inner, string helpLink, Translation.Key msgKey)
			: base(inner, msgKey)
		{
			HelpLink = helpLink;
		}

		public GeneralExceptionWithHelpLink(System.Exception inner, string helpLink, Translation.Key msgKey, params object[] p)
			: base(inner, msgKey, p)
		{
			HelpLink = helpLink;
		}

		protected GeneralExceptionWithHelpLink(string helpLink, Translation.Key msgKey)
			: this(null, helpLink, msgKey)
		{
		}

		public GeneralExceptionWithHelpLink(string helpLink, Translation.Key msgKey, params object[] p)
			: this(null, helpLink, msgKey, p)
		{
		}
		public string GetHelpLink()
		{
			return HelpLink;
		}
	}
}
