using System;
using System.Collections.Generic;

namespace Briderix.PowerTCP.Mail
{
    /// <summary>
    /// None is zero, the value for a reply that carries no code.
    /// </summary>
    public enum ImapCode
    {
        None,
        Alert,
        Capability,
        BadCharset,
        NewName,
        Parse,
        PermanentFlags,
        ReadOnly,
        ReadWrite,
        TryCreate,
        UidNext,
        UidValidity,
        Unseen
    }

    /// <summary>
    /// Values start at 1, so zero is not a valid criterion and marks one that was never set.
    /// </summary>
    public enum ImapCriterion
    {
        All = 1,
        Answered,
        Bcc,
        Before,
        Body,
        Cc,
        Deleted,
        Draft,
        Flagged,
        From,
        Header,
        Keyword,
        Larger,
        New,
        Not,
        NotAnswered,
        NotDeleted,
        NotDraft,
        NotFlagged,
        NotKeyword,
        NotSeen,
        Old,
        On,
        Or,
        Recent,
        Seen,
        SentBefore,
        SentOn,
        SentSince,
        Since,
        Smaller,
        Subject,
        Text,
        To,
        Uid
    }

    /// <summary>
    /// Each flag takes its own bit so they can be combined; None means no flags set.
    /// </summary>
    [Flags]
    public enum ImapFlags
    {
        None = 0,

        Answered = 1,
        Deleted = 2,
        Draft = 4,
        Flagged = 8,
        Seen = 16
    }

    [Flags]
    public enum ImapMessageInfo
    {
        /// <summary>
        /// Fast (88) is 8+16+64: Flags, Date and Size. Full (93) is 88+1+4: Fast plus Message and
        /// Envelope.
        /// </summary>
        Empty = 0,

        Message = 1,
        Structure = 2,
        Envelope = 4,
        Flags = 8,
        Date = 16,
        Header = 32,
        Size = 64,
        Text = 128,
        Uid = 256,

        Fast = 88,
        Full = 93
    }

    /// <summary>
    /// None is zero, so it stands for a reply whose status has not been set.
    /// </summary>
    public enum ImapStatus
    {
        None,
        Ok,
        No,
        Bad,
        PreAuth,
        Bye
    }
}

/// <summary>
/// Lookups from keyword text to an index; the dictionaries are null until assigned elsewhere.
/// </summary>
class ImapTables
{
    internal static Dictionary<string, int> CodeIndex;
    internal static Dictionary<string, int> FlagIndex;
    internal static Dictionary<string, int> CriterionIndex;
}
