using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using Dalsavik.Libraries.TypeInfo;

namespace	Dalsavik.Libraries.Sql
{
    /// <summary>
    /// This class parses Transact-SQL as far as is required to handle
    /// structured storage. (That is, it does not fully recognize all
    /// Transact-SQL constructs, but does recognize some otherwise unknown
    /// constructs.)
    /// </summary>
	public partial class Parser
	{
		#region Implementation

		#region Lexical analysis

		#region Context-dependent scan

        /// <summary>
        /// The various lexical contexts we need to deal with in order
        /// to properly scan the input.
        /// </summary>
        public enum LexContext
        {
            // Unknown mode, or neutral mode used for punctuation. Bare words are
            // not really expected in this mode.
            Arithmetic,
            // In a context where table references are expected, and bare words
            // denote tables.
            TableExpectTable,
            // In a context where table references are expected, but we want to
            // treat bare words as variables.
            TableExpectArithmetic,
            // unknown
            Unknown
        };

        /// <summary>
        /// Options controlling what the parser accepts.
        /// </summary>
        [Flags()]
        public enum ParsingOptions
        {
            /// <summary>
            /// Members are bit flags and may be combined; new options need further powers of two.
            /// </summary>
            Normal = 0x00,
            AcceptMissingTypes = 0x01,
            NextFlag = 0x02
        };

        /// <summary>
        /// A node in the chain of nested lexical contexts.
        /// </summary>
        public class LexContextNode
        {
            /// <summary>
            /// Contexts form a stack linked through Outer; the innermost node is the one in use.
            /// </summary>
            public LexContext Current;
            public LexContextNode Outer;
            public LexContextNode(LexContext initialContext)
            {
                Outer = null;
                Current = initialContext;
            }
            /// <summary>
            /// A pushed context starts as Unknown until the scanner sets it.
            /// </summary>
            public LexContextNode(LexContextNode outer)
            {
                Outer = outer;
                Current = LexContext.Unknown;
            }
        }
        /// <summary>
        /// The state of the lexical analyzer.
        /// </summary>
		public struct LexState
		{
			public int Position;			// Position we are at in the scan_string
			public int LinePosition;        // Character position of last newline.
			public int Line;                // Current line number.
			public yyToken PushbackToken;   // If assigned a new token is read from here rather than by scanning.
			public LexContextNode Context;  // The lexical context.
            /// <summary>
            /// Position -1 with no context marks the state as unusable; code that restores a saved
            /// state should check for it.
            /// </summary>
            public void Invalidate() { Position = -1; Context = null; }
		};


        /// <summary>
        /// Because structures cannot contain references to themselves, we
        /// need a class to hold a saved lexical analyzer state.
        /// </summary>
        public class LexSavedState {
            /// <summary>
            /// This holds a copy of the struct, so later scanner progress does not change the saved
            /// value.
            /// </summary>
            public LexState State;
            public LexSavedState(LexState s) {
                State = s;
            }
        }
		#endregion
		#endregion

		#region Parser Driver
        private bool yygtest(int yystate, int yyrule)
        {
            int index = yypgo[yyrule];
            int first = index++;
            while (yystate < yygo[index++])
            {
            }
            // Scans the goto column for this rule: entries past the first hold source states in
            // descending order, so the loop stops at the first one not greater than yystate. If
            // that entry matches, the target sits mirrored the same distance below first;
            // otherwise the default target at first is used.
            short target = yystate != yygo[--index] ? yygo[first] : yygo[first + first - index];
            // Goto targets are stored bit-complemented, so undoing the complement gives the real
            // state number.
            yystate = ~target;
            // States at or above 255 are reduce-only states; the low nine bits above 255 carry the
            // rule to reduce.
            if (yystate >= 255)
            {
                yyrule = (yystate - 255) & 511;
            }
            else
            {
                // A non-negative action pointer means this state has shift actions, which is
                // enough to report success.
                if (yyatptr[yystate] >= 0)
                    return true;
                // Only states up to 86 have a default-reduction entry in yydef; higher states have
                // none and count as failure here.
                if (yystate > 86)
                    return false;
                if (yydef[yystate] >= 0)
                    yyrule = yydef[yystate];
                else
                {
                    // A negative yydef entry is the complement of an index into the exception list
                    // of token/rule pairs.
                    if (yyex[~yydef[yystate]] >= 0)
                        return true;
                    yyrule = yyex[-yydef[yystate]];
                }
            }
            // Rule 1 is the error rule, so reducing by it does not count as a usable transition.
            return yyrule != 1;
        }

        public static void yyptok(yyToken i)
        {
            YYPDSTRING("(");
            YYPDNUMBER((int)i);
            YYPDSTRING(") ");
            yypsym((int)i);
        }

        public static void yypsym(int i)
        {
            YYPDSTRING(" ");
            // Token codes from 658 up have no name in yystoken and are printed by number only.
            if (i >= 658)
            {
                YYPDSTRING("Token ");
                YYPDNUMBER(i);
            }
            else if (i >= 256)
                YYPDSTRING(yystoken[i - 256]);
            else if (i <= -130)
            {
                YYPDSTRING("Var ");
                YYPDNUMBER(-i);
            }
            else if (i < 0)
                YYPDSTRING(yysvar[-i]);
            else if (i == 0)
                YYPDSTRING("$end");
            else if (i < 32 || i == 177)
                YYPDSTRING("'^" + new string((char)(i ^ 64), 1) + "'");
            else
                YYPDSTRING("'" + new string((char)i, 1) + "'");
        }

        public static void yypreduce(int rule)
        {
            // Internal rule numbers differ from grammar rule numbers; yyrmap converts between
            // them. User rules 0 and 1 are accept and error.
            int userRule = yyrmap[rule];
            switch (userRule)
            {
            case 0:
                YYPDSTRING("accept");
                break;
            case 1:
                YYPDSTRING("error");
                break;
            default:
                YYPDSTRING("reduce ");
                YYPDUINUM(userRule, rule);
                break;
            }
        }

        public static int yyprule(int rule)
        {
            int userRule;
            // A negative argument is the complement of a user rule number, which is looked up by a
            // linear search in yyrmap.
            if (rule < 0)
            {
                if (~rule >= 270)
                {
                    YYPDSTRING("yyprule: User rule number out of range, was ");
                    YYPDNUMBER(~rule);
                    YYPDSTRING(", must be between 0 and ");
                    YYPDNUMBER(269);
                    YYPDSTRING("\n");
                    return -1;
                }
                userRule = ~rule;
                // When no internal rule maps to the user rule, the loop ends with rule at 270 and
                // only the user number is printed.
                for (rule = 0; rule < 270 && yyrmap[rule] != userRule; rule++)
                {
                }
            }
            else
            {
                if (rule >= 270)
                {
                    YYPDSTRING("yyprule: Internal rule number out of range, was ");
                    YYPDNUMBER(rule);
                    YYPDSTRING(", must be between 0 and ");
                    YYPDNUMBER(269);
                    YYPDSTRING("\n");
                    return -1;
                }
                userRule = yyrmap[rule];
            }
            if (rule < 270)
                YYPDUINUM(userRule, rule);
            else
                YYPDNUMBER(userRule);
            // yyrules[n] to yyrules[n + 1] bounds rule n in yybrule: the left-hand symbol first,
            // then the right-hand symbols.
            int end = yyrules[userRule + 1];
            int position = yyrules[userRule];
            yypsym(yybrule[position]);
            YYPDSTRING(" :");
            while (++position < end)
                yypsym(yybrule[position]);
            YYPDSTRING("\n");
            // Returns -1 when no internal rule was found, so callers such as yypgoto stop early.
            return rule >= 270 ? -1 : rule;
        }

        public static int yygsmap(int state)
        {
            // Below 255 the map is a direct table lookup; reduce-only states need a reverse search
            // through yysrmap, which returns -1 when nothing matches.
            if (state < 255)
                return yysmap[state];
            for (int userState = 0; userState < 452; userState++)
            {
                if (yysrmap[userState] == state)
                    return userState;
            }
            return -1;
        }

        public static int yypstate(int state)
        {
            int userState;
            // A negative state is the complement of a user state number and is converted to an
            // internal number through yysrmap.
            if (state < 0)
            {
                userState = ~state;
                if (userState >= 452)
                {
                    YYPDSTRING("yypstate: User state number out of range, was ");
                    YYPDNUMBER(userState);
                    YYPDSTRING(", must be between 0 and ");
                    YYPDNUMBER(451);
                    YYPDSTRING("\n");
                    return 0;
                }
                state = yysrmap[userState];
            }
            else
            {
                userState = yygsmap(state);
                if (userState < 0)
                {
                    YYPDSTRING("yypstate: Invalid internal state number, was ");
                    YYPDNUMBER(state);
                    YYPDSTRING("\n");
                    return 0;
                }
            }
            YYPDSTRING("State ");
            YYPDUINUM(userState, state);
            YYPDSTRING("\n");
            // A reduce-only state has a single action, encoded in the state number itself.
            if (state >= 255)
            {
                YYPDSTRING("    ");
                yypreduce((state - 255) & 511);
                YYPDSTRING("\n");
            }
            else
            {
                int tokenIndex = yyatptr[state];
                if (tokenIndex >= 0)
                {
                    int actionIndex = yyaaptr[state];
                    do
                    {
                        YYPDSTRING("    shift ");
                        YYPDUINUM(yygsmap(yyaact[actionIndex]), yyaact[actionIndex]);
                        YYPDSTRING(" on ");
                        // The high bit of a yyatok entry marks a continuation: the loop keeps
                        // going while the entry is non-negative, so the last token has its sign
                        // bit set. Masking with 32767 recovers the token code.
                        yyptok((yyToken)(yyatok[tokenIndex] & 32767));
                        YYPDSTRING("\n");
                        actionIndex++;
                    } while (yyatok[tokenIndex++] >= 0);
                }
                // States from 86 up have no default reduction to print. The cutoff here is 86,
                // while yygtest allows yydef lookups up to 86 itself.
                if (state >= 86)
                    YYPDSTRING("    error\n");
                else
                {
                    int defaultRule = yydef[state];
                    if (defaultRule < 0)
                    {
                        int exceptionIndex;
                        // The exception list holds token/rule pairs ending in a negative token.
                        // The rule stored after that end marker is the default reduction.
                        for (exceptionIndex = ~defaultRule; yyex[exceptionIndex] >= 0; exceptionIndex += 2)
                        {
                            YYPDSTRING("    ");
                            yypreduce(yyex[exceptionIndex + 1]);
                            YYPDSTRING(" on ");
                            yyptok((yyToken)yyex[exceptionIndex]);
                            YYPDSTRING("\n");
                        }
                        defaultRule = yyex[exceptionIndex + 1];
                    }
                    yypreduce(defaultRule);
                    YYPDSTRING("\n");
                }
            }
            return 1;
        }

        public static int yypgoto(int rule)
        {
            YYPDSTRING("rule ");
            rule = yyprule(rule);
            if (rule < 0)
                return 0;
            int first = yypgo[rule];
            // Same layout as yygtest: source states run forward from first + 1 until a negative
            // entry, and their complemented targets are mirrored below first.
            for (int index = first + 1; yygo[index] >= 0; index++)
            {
                YYPDSTRING("    goto ");
                YYPDUINUM(yygsmap(~yygo[first + first - index]), ~yygo[first + first - index]);
                YYPDSTRING(" from state ");
                YYPDUINUM(yygsmap(yygo[index]), yygo[index]);
                YYPDSTRING("\n");
            }
            YYPDSTRING("    goto ");
            // The entry at first holds the goto target used when no source state matches.
            YYPDUINUM(yygsmap(~yygo[first]), ~yygo[first]);
            YYPDSTRING(" otherwise\n");
            return 1;
        }

        public static void yypd_state(int state, yyToken token)
        {
            YYPDSTRING("state ");
            YYPDUINUM(yygsmap(state), state);
            if (token != yyToken.YYEMPTY)
            {
                YYPDSTRING(", char ");
                yyptok(token);
            }
            YYPDSTRING("\n");
        }

        public static void yypd_read(yyToken token)
        {
            YYPDSTRING("read ");
            yyptok(token);
            YYPDSTRING("\n");
        }

        public static void yypd_reduce(int state, int rule)
        {
            YYPDSTRING("reduce  ");
            yyprule(rule);
            YYPDSTRING("pops to state ");
            YYPDUINUM(yygsmap(state), state);
            YYPDSTRING(" for goto lookup\n");
        }

        public static void yypd_select(int rule)
        {
            YYPDSTRING("select instead ");
            yyprule(rule);
        }

        public static void yypd_catch()
        {
            YYPDSTRING("shift on $catch due to error\n");
        }

        /// <summary>
        /// oldt is not printed; only the new lookahead token is shown.
        /// </summary>
        public static void yypd_char(yyToken oldt, yyToken token)
        {
            YYPDSTRING("yychar changed to ");
            yyptok(token);
            YYPDSTRING("\n");
        }

        public static void yypd_estart()
        {
            YYPDSTRING("Start search for shift on error\n");
        }

        public static void yypd_elook(int state, yyToken token)
        {
            YYPDSTRING("Look for shift on ");
            yyptok(token);
            YYPDSTRING(" in state ");
            YYPDUINUM(yygsmap(state), state);
            YYPDSTRING("\n");
        }

        public static void yypd_efound()
        {
            YYPDSTRING("Found shift for error/YYPOP token\n");
        }

        public static void yypd_discard(yyToken token)
        {
            YYPDSTRING("Error recovery discards ");
            yyptok(token);
            YYPDSTRING("\n");
        }
		#endregion
		#endregion

		#region YY Stacktype definition
		// This allows you to change the data type of a particular
		// rule result rather than making it all the same type.
        public struct SemanticValue {
            // Select entries from the union we want to use.
            int    IntVal;					// UNSIGNED entry
            /// <summary>
            /// All reference-typed views share the Object field and all value-typed views share
            /// IntVal, so each view reads back only what was stored through a view of the same
            /// kind. A getter throws InvalidCastException when Object holds another type.
            /// </summary>
            public string		  STRING {set {Object = value;} get { return (string)Object; }}
            public string         ID {set { Object = value; } get { return (string)Object; } }
            public JoinedTableNode.Operations	  JoinOperation {set {IntVal = (int)value;} get { return (JoinedTableNode.Operations)IntVal; }}
            public OperationScalarNode.Quantifiers Quantifier {set { IntVal = (int)value; } get { return (OperationScalarNode.Quantifiers)IntVal; } }
            public uint           UNSIGNED {set { IntVal = (int)value; } get { return (uint)IntVal; } }
            public TypeInfo.TypeInfo ScalarType {set { Object = value; } get { return (TypeInfo.TypeInfo)Object; } }
            public yyToken			  Token {set { IntVal = (int)value; } get { return (yyToken)IntVal; } }
            public object         Object;			// For type ScalarNode, TableNode, ArrayList, and others.
            public ScalarNode     Scalar {set { Object = value; } get { return (ScalarNode)Object; } }
            public TableNode      Table {set { Object = value; } get { return (TableNode)Object; } }
            public ExposingTableNode ExposingTable {set { Object = value; } get { return (ExposingTableNode)Object; }}
            public QuerySpecificationNode QuerySpec {set { Object = value; } get { return (QuerySpecificationNode)Object; }}
            public ArrayList      List {set { Object = value; } get { return (ArrayList)Object; } }
            public List<TableNode> TableList {set { Object = value; } get { return (List<TableNode>)Object; }}
            public List<ScalarNode> ScalarList { set { Object = value; } get { return (List<ScalarNode>)Object; } }
            public List<string> IDList { set { Object = value; } get { return (List<string>)Object; } }
            /// <summary>
            /// Any non-zero IntVal reads as true, even one written through another integer view.
            /// </summary>
            public bool           Bool{set { IntVal = value ? 1 : 0; } get { return IntVal != 0; } }
            public LexSavedState  LexSeek {set { Object = value; } get { return (LexSavedState)Object; }}
            public CalleeInfo     FuncInfo {set { Object = value; } get { return (CalleeInfo)Object; } }
        };

        /// <summary>
        /// An entry on the parser stack.
        /// </summary>
        struct YY_STACKTYPE
        {
            public int State;
            public SemanticValue Value;
        }

		#endregion

		public enum yyToken
		{
				/// <summary>
				/// The token codes 0 to 255 are left for single characters, so named tokens start
				/// at 256.
				/// </summary>
				YYEMPTY = -1,			// YYEMPTY must be negative to avoid conflict with actual chars
				YYtEND = 0,
				YYtERROR = 256,
				/// <summary>
				/// Every code after this one takes the next number in order, so inserting or
				/// reordering members shifts every later code. These values must match the tables
				/// the parser driver indexes, such as yystoken.
				/// </summary>
				YYtCATCH = 257,
				K_ADD,
				K_ALL,
				K_ALTER,
				K_AND,
				K_ANY,
				K_AS,
				K_ASC,
				K_AUTHORIZATION,
				K_BACKUP,
				K_BEGIN,
				K_BETWEEN,
				K_BREAK,
				K_BROWSE,
				K_BULK,
				K_BY,
				K_CASCADE,
				K_CASE,
				K_CHECK,
				K_CHECKPOINT,
				K_CLOSE,
				K_CLUSTERED,
				K_COALESCE,
				K_COLLATE,
				K_COLUMN,
				K_COMMIT,
				K_COMPUTE,
				K_CONSTRAINT,
				K_CONTAINS,
				K_CONTAINSTABLE,
				K_CONTINUE,
				K_CONVERT,
				K_CREATE,
				K_CROSS,
				K_CURRENT,
				K_CURRENT_DATE,
				K_CURRENT_TIME,
				K_CURRENT_TIMESTAMP,
				K_CURRENT_USER,
				K_CURSOR,
				K_DATABASE,
				K_DBCC,
				K_DEALLOCATE,
				K_DECLARE,
				K_DEFAULT,
				K_DELETE,
				K_DENY,
				K_DESC,
				K_DISK,
				K_DISTINCT,
				K_DISTRIBUTED,
				K_DOUBLE,
				K_DROP,
				K_DUMMY,
				K_DUMP,
				K_ELSE,
				K_END,
				K_ERRLVL,
				K_ESCAPE,
				K_EXCEPT,
				K_EXEC,
				K_EXECUTE,
				K_EXISTS,
				K_EXIT,
				K_FETCH,
				K_FILE,
				K_FILLFACTOR,
				K_FOR,
				K_FOREIGN,
				K_FREETEXT,
				K_FREETEXTTABLE,
				K_FROM,
				K_FULL,
				K_FUNCTION,
				K_GOTO,
				K_GRANT,
				K_GROUP,
				K_HAVING,
				K_HOLDLOCK,
				K_IDENTITY,
				K_IDENTITY_INSERT,
				K_IDENTITYCOL,
				K_IF,
				K_IN,
				K_INDEX,
				K_INNER,
				K_INSERT,
				K_INTERSECT,
				K_INTO,
				K_IS,
				K_JOIN,
				K_KEY,
				K_KILL,
				K_LEFT,
				K_LIKE,
				K_LINENO,
				K_LOAD,
				K_NATIONAL,
				K_NOCHECK,
				K_NONCLUSTERED,
				K_NOT,
				K_NULL,
				K_NULLIF,
				K_OF,
				K_OFF,
				K_OFFSETS,
				K_ON,
				K_OPEN,
				K_OPENDATASOURCE,
				K_OPENQUERY,
				K_OPENROWSET,
				K_OPENXML,
				K_OPTION,
				K_OR,
				K_ORDER,
				K_OUTER,
				K_OVER,
				K_PERCENT,
				K_PLAN,
				K_PRECISION,
				K_PRIMARY,
				K_PRINT,
				K_PROC,
				K_PROCEDURE,
				K_PUBLIC,
				K_RAISERROR,
				K_READ,
				K_READTEXT,
				K_RECONFIGURE,
				K_REFERENCES,
				K_REPLICATION,
				K_RESTORE,
				K_RESTRICT,
				K_RETURN,
				K_REVOKE,
				K_RIGHT,
				K_ROLLBACK,
				K_ROWCOUNT,
				K_ROWGUIDCOL,
				K_RULE,
				K_SAVE,
				K_SCHEMA,
				K_SELECT,
				K_SESSION_USER,
				K_SET,
				K_SETUSER,
				K_SHUTDOWN,
				K_SOME,
				K_STATISTICS,
				K_SYSTEM_USER,
				K_TABLE,
				K_TEXTSIZE,
				K_THEN,
				K_TO,
				K_TOP,
				K_TRAN,
				K_TRANSACTION,
				K_TRIGGER,
				K_TRUNCATE,
				K_TSEQUAL,
				K_UNION,
				K_UNIQUE,
				K_UPDATE,
				K_UPDATETEXT,
				K_USE,
				K_USER,
				K_VALUES,
				K_VARYING,
				K_VIEW,
				K_WAITFOR,
				K_WHEN,
				K_WHERE,
				K_WHILE,
				K_WITH,
				K_WRITETEXT,

				K_UNION_JOIN,
				K_NOT_LIKE,
				K_ABSOLUTE,
				K_ACTION,
				K_ADMIN,
				K_AFTER,
				K_AGGREGATE,
				K_ALIAS,
				K_ALLOCATE,
				K_ARE,
				K_ARRAY,
				K_ASSERTION,
				K_AT,
				K_BEFORE,
				K_BINARY,
				K_BIT,
				K_BLOB,
				K_BOOLEAN,
				K_BOTH,
				K_BREADTH,
				K_CALL,
				K_CASCADED,
				K_CAST,
				K_CATALOG,
				K_CHAR,
				K_CHARACTER,
				K_CLASS,
				K_CLOB,
				K_COLLATION,
				K_COMPLETION,
				K_CONNECT,
				K_CONNECTION,
				K_CONSTRAINTS,
				K_CONSTRUCTOR,
				K_CORRESPONDING,
				K_CUBE,
				K_CURRENT_PATH,
				K_CURRENT_ROLE,
				K_CYCLE,
				K_DATA,
				K_DATE,
				K_DAY,
				K_DEC,
				K_DECIMAL,
				K_DEFERRABLE,
				K_DEFERRED,
				K_DEPTH,
				K_DEREF,
				K_DESCRIBE,
				K_DESCRIPTOR,
				K_DESTROY,
				K_DESTRUCTOR,
				K_DETERMINISTIC,
				K_DICTIONARY,
				K_DIAGNOSTICS,
				K_DISCONNECT,
				K_DOMAIN,
				K_DYNAMIC,
				K_EACH,
				K_END_EXEC,
				K_EQUALS,
				K_EVERY,
				K_EXCEPTION,
				K_EXTERNAL,
				K_FALSE,
				K_FIRST,
				K_FLOAT,
				K_FOUND,
				K_FREE,
				K_GENERAL,
				K_GET,
				K_GLOBAL,
				K_GO,
				K_GROUPING,
				K_HOST,
				K_HOUR,
				K_IGNORE,
				K_IMMEDIATE,
				K_INDICATOR,
				K_INITIALIZE,
				K_INITIALLY,
				K_INOUT,
				K_INPUT,
				K_INT,
				K_INTEGER,
				K_INTERVAL,
				K_ISOLATION,
				K_ITERATE,
				K_LANGUAGE,
				K_LARGE,
				K_LAST,
				K_LATERAL,
				K_LEADING,
				K_LESS,
				K_LEVEL,
				K_LIMIT,
				K_LOCAL,
				K_LOCALTIME,
				K_LOCALTIMESTAMP,
				K_LOCATOR,
				K_MAP,
				K_MATCH,
				K_MINUTE,
				K_MODIFIES,
				K_MODIFY,
				K_MODULE,
				K_MONTH,
				K_NAMES,
				K_NATURAL,
				K_NCHAR,
				K_NCLOB,
				K_NEW,
				K_NEXT,
				K_NO,
				K_NONE,
				K_NUMERIC,
				K_OBJECT,
				K_OLD,
				K_ONLY,
				K_OPERATION,
				K_ORDINALITY,
				K_OUT,
				K_OUTPUT,
				K_PAD,
				K_PARAMETER,
				K_PARAMETERS,
				K_PARTIAL,
				K_PATH,
				K_POSTFIX,
				K_PREFIX,
				K_PREORDER,
				K_PREPARE,
				K_PRESERVE,
				K_PRIOR,
				K_PRIVILEGES,
				K_READS,
				K_REAL,
				K_RECURSIVE,
				K_REF,
				K_REFERENCING,
				K_RELATIVE,
				K_RESULT,
				K_RETURNS,
				K_ROLE,
				K_ROLLUP,
				K_ROUTINE,
				K_ROW,
				K_ROWS,
				K_SAVEPOINT,
				K_SCROLL,
				K_SCOPE,
				K_SEARCH,
				K_SECOND,
				K_SECTION,
				K_SEQUENCE,
				K_SESSION,
				K_SETS,
				K_SIZE,
				K_SMALLINT,
				K_SPACE,
				K_SPECIFIC,
				K_SPECIFICTYPE,
				K_SQL,
				K_SQLEXCEPTION,
				K_SQLSTATE,
				K_SQLWARNING,
				K_START,
				K_STATE,
				K_STATEMENT,
				K_STATIC,
				K_STRUCTURE,
				K_TEMPORARY,
				K_TERMINATE,
				K_THAN,
				K_TIME,
				K_TIMESTAMP,
				K_TIMEZONE_HOUR,
				K_TIMEZONE_MINUTE,
				K_TRAILING,
				K_TRANSLATION,
				K_TREAT,
				K_TRUE,
				K_UNDER,
				K_UNKNOWN,
				K_UNNEST,
				K_USAGE,
				K_USING,
				K_VALUE,
				K_VARCHAR,
				K_VARIABLE,
				K_WHENEVER,
				K_WITHOUT,
				K_WORK,
				K_WRITE,
				K_YEAR,
				K_ZONE,
                ID,

                STRING,
                UNSIGNED,
				LE,			// An actual token ('<=')
				GE,			// An actual token ('>=')
				NE,			// An actual token ('<>' or '!=')

				END_SUBQUERY,	// VAR_End_subquery
				FUNC_NORMAL,	// CALL_Functions
				FUNC_OPT_QUANTIFIER,	// CALL_Functions
				FUNC_STAR,	// CALL_Functions
				FUNC_QSTAR,		// CALL_Functions

                // Aggregate operations:
                K_COUNT,
                K_AVG,
                K_MAX,
                K_MIN,
                K_SUM,
                // Built-in functions.
                K_POSITION,
                K_EXTRACT,
                K_SUBSTRING,
                K_TRIM,
                // Identifiers used in various specialized syntaxes, either in ODBC or in SQL92.
                K_TIES,
                // SQL92
                K_OVERLAPS,

                // Synthetic non-terminals.
                CONSTANT,
                VALUE,
                STEER_data_type,
                STEER_select,
                STEER_table_reference,
                STEER_displaced_select_clause,
                STEER_scalar_expression,
                STEER_query_expression,
                // A close paren of a table paren-group reported before arithmetic or AS (see yylex).
                BetweenArithmeticStuff
		}
    }
    /// <summary>
    /// Internally used provider of translations.
    /// </summary>
    class KB : Translation.KB
    {
	    /// <summary>
	    /// The instance is created before the static constructor runs, so K works once the type is
	    /// initialized.
	    /// </summary>
	    static KB Instance = new KB();
        static KB()
        {
            // Registers this assembly's resources as the source of translations keyed through KB.
            DeclareAssemblyProvidesTranslationsUsingResource(K(null),System.Reflection.Assembly.GetExecutingAssembly());
        }
	    public static Translation.SimpleKey K([Translation.Context(Level=1)]string s)
	    {
		    return Instance.BuildKey(s);
	    }
    }

    public static class SqlUtilities
    {
        /// <summary>
        /// Takes arbitrary string, and returns a string which contains a properly
        /// quoted SQL literal.
        /// </summary>
        /// <param name="toquote"></param>
        /// <returns></returns>
        public static string SqlLiteral(string toquote)
        {
            // Each piece between embedded single quotes is wrapped in its own pair of
            // single quotes, so every embedded quote ends up doubled inside the literal.
            StringBuilder sb = new StringBuilder();
            // Splitting "a'b" gives "a" and "b", which produces 'a''b'. Text with no quote yields
            // a single piece, and an empty string yields ''. A null argument throws from Split.
            string[] quoted = toquote.Split('\'');
            for (int i = 0; i < quoted.Length; i++) {
                sb.Append("'");
                sb.Append(quoted[i]);
                sb.Append("'");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Convert a Guid value to an SQL literal.
        /// </summary>
        /// <param name="g"></param>
        /// <returns></returns>
        public static string SqlLiteral(Guid g)
        {
            // The default Guid format has only hex digits and hyphens, so it needs no quote
            // escaping.
            return Strings.IFormat("'{0}'",g );
        }

        /// <summary>
        /// Takes arbitrary string, and returns a string which contains a properly
        /// quoted SQL IDENTIFIER. This typically involves doubling any double quotes
        /// and surrounding the entire IDENTIFIER with double-quotes.
        /// </summary>
        /// <param name="toquote"></param>
        /// <returns></returns>
        public static string SqlIdentifier(string toquote)
        {
            StringBuilder sb = new StringBuilder();
            // Uses the same piece-wise doubling as SqlLiteral: x"y becomes "x""y".
            string[] quoted = toquote.Split('\"');
            for (int i = 0; i < quoted.Length; i++) {
                sb.Append("\"");
                sb.Append(quoted[i]);
                sb.Append("\"");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Return a connection string based on the provided SqlConnectionStringBuilder, but cleared of the password. Suitable for use in error messages and the like.
        /// </summary>
        /// <param name="scsb">The connection string builder belonging to an SqlConnection object or based on a fixed connection string for a datasource.</param>
        /// <returns></returns>
        public static string NoPasswordConnectionString(System.Data.SqlClient.SqlConnectionStringBuilder scsb)
        {
            if (scsb == null) return null;
            // SqlConnectionStringBuilder.ConnectionString currently includes Password only if some Password got stored in the ConnectionString (and did not get cleared).
            var nopw = new System.Data.SqlClient.SqlConnectionStringBuilder(scsb.ConnectionString);
            // Now, make sure there is no password retained.
            nopw.Password = "";
            // And return the new, scrubbed version.
            return nopw.ConnectionString;
        }
    }
    /// <summary>
    /// An abstract model for a column in an ITable object
    /// </summary>
    public interface IField
    {
        string Name { get; }
        TypeInfo.TypeInfo DataType { get; }
    }

    /// <summary>
    /// An abstract model for a table.
    /// </summary>
    public interface ITable
    {
        /// <summary>
        /// Elements are expected to be IField, but the non-generic collection does not enforce
        /// this.
        /// </summary>
        ICollection /* of IField */ Fields { get; }
        string Name { get; }
    }

    /// <summary>
    /// An abstract model for a variable.
    /// </summary>
    public interface IVariable
    {
        string Name { get; }
        TypeInfo.TypeInfo DataType { get; }
    }
}
