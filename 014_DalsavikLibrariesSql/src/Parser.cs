using System;
using System.Text;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.Sql {
	/// <summary>
	/// Parse a query string generating a parse tree.
	/// </summary>
	public partial class Parser {
		#region Parser state
		public ParseTreeGenerator Generator;
		/// <summary>
		/// The name scope that column and table references are resolved in; callers may set it up before parsing.
		/// </summary>
		public ExposingTableNode CurrentScope;
		public QuerySpecificationNode CurrentQuery;
		/// <summary>
		/// The table an ORDER BY clause applies to.
		/// </summary>
		public TableNode CurrentTable;
		public TableNode TableResult;
		public ScalarNode ScalarResult;
		static readonly System.Collections.Generic.Dictionary<string, yyToken> KeywordTable = new System.Collections.Generic.Dictionary<string, yyToken>();
		static readonly System.Collections.Generic.Dictionary<yyToken, string> ReverseKeywordTable = new System.Collections.Generic.Dictionary<yyToken, string>();
		string stringToParse;
		int stringLength;
		LexState state;
		LexState prevState;
		SemanticValue yylval;
		SemanticValue yyval;
		yyToken yychar;
		int yyerrflag;
		int yynerrs;
		const int yysincr = 0;			// the parser stack doubles when full...
		const int yymaxdepth = 10000;	// ...up to this depth
		/// <summary>
		/// Words of the SQL-92 block of yyToken (K_ABSOLUTE to K_ZONE) that the grammar takes as keywords; the
		/// others (e.g. integer, date, value) stay identifiers, as in Transact-SQL.
		/// </summary>
		static readonly yyToken[] Sql92Keywords = { yyToken.K_CAST, yyToken.K_TRUE, yyToken.K_FALSE, yyToken.K_NATURAL, yyToken.K_USING, yyToken.K_CORRESPONDING,
			yyToken.K_LEADING, yyToken.K_TRAILING, yyToken.K_BOTH, yyToken.K_YEAR, yyToken.K_MONTH, yyToken.K_DAY, yyToken.K_HOUR, yyToken.K_MINUTE, yyToken.K_SECOND };
		/// <summary>
		/// The Transact-SQL reserved words, the function and other words after K_ZONE, and Sql92Keywords are keywords;
		/// the compound and operator tokens only get their text.
		/// </summary>
		static Parser() {
			foreach (yyToken t in Enum.GetValues(typeof(yyToken)))
				if (t.ToString().StartsWith("K_") && (t < yyToken.K_UNION_JOIN || t > yyToken.K_ZONE || Array.IndexOf(Sql92Keywords, t) >= 0))
					AddKeyword(t.ToString().Substring(2), t);
			AddNonliteralToken("union join", yyToken.K_UNION_JOIN);
			AddNonliteralToken("not like", yyToken.K_NOT_LIKE);
			AddNonliteralToken("<=", yyToken.LE);
			AddNonliteralToken(">=", yyToken.GE);
			AddNonliteralToken("<>", yyToken.NE);
		}
		public Parser(ParseTreeGenerator generator) {
			Generator = generator;
		}
		/// <summary>
		/// Parse a scalar expression, resolving names in CurrentScope.
		/// </summary>
		/// <param name="text">The expression</param>
		/// <param name="firstLine">The line number error messages give the first line of text</param>
		public ScalarNode ParseScalarExpression(string text, int firstLine) {
			stringToParse = text;
			stringLength = text.Length;
			state = new LexState { Line = firstLine, PushbackToken = yyToken.STEER_scalar_expression, Context = new LexContextNode(LexContext.Arithmetic) };
			prevState.Invalidate();
			yyparse();
			return ScalarResult;
		}
		#endregion
		#region Parser tracing (when yydebug is set) and checks
		public static bool yydebug;
		static void YYPDSTRING(string s) {
			System.Console.Error.Write(s);
		}
		static void YYPDNUMBER(int n) {
			YYPDSTRING(n.ToString());
		}
		static void YYPDUINUM(int userNumber, int internalNumber) {
			YYPDSTRING(userNumber.ToString() + "(" + internalNumber.ToString() + ")");
		}
		static void YYPD_state(int s, yyToken t) { if (yydebug) yypd_state(s, t); }
		static void YYPD_read(yyToken t) { if (yydebug) yypd_read(t); }
		static void YYPD_reduce(int s, int rule) { if (yydebug) yypd_reduce(s, rule); }
		static void YYPD_select(int rule) { if (yydebug) yypd_select(rule); }
		static void YYPD_catch() { if (yydebug) yypd_catch(); }
		static void YYPD_char(yyToken oldt, yyToken t) { if (yydebug) yypd_char(oldt, t); }
		static void YYPD_estart() { if (yydebug) yypd_estart(); }
		static void YYPD_elook(int s, yyToken t) { if (yydebug) yypd_elook(s, t); }
		static void YYPD_efound() { if (yydebug) yypd_efound(); }
		static void YYPD_discard(yyToken t) { if (yydebug) yypd_discard(t); }
		void YYSERROR(string s) {
			yyerror(s);
		}
		static void yyassert(bool ok, string what, int n) {
			if (!ok)
				error("Parser table error: " + what + n.ToString());
		}
		#endregion
		#region Pattern matching rules for lexical analysis


		/// <summary>
		/// Search the string from the current position for:
		/// - unbalanced paren ')'
		/// - a keyword
		/// - double-quoted identifier (" char)
		/// - single-quoted string ('char)
		/// - bracketed identifier ([char])
		/// - unsigned int        (int)
		/// - two-character sequences <= >= != <> !< !>
		/// - absolutely any character (ie if we get here, we will produce a character token
		///   corresponding to the current match to YYTEXT)
		/// - double-dash '--' comment until end-of-line
		/// - '/*' comment until '*/'
		/// - <string> is (letter | "_" | "#" | "@")(letter | "_" | "#" | "@" | digit)*
		/// - space characters (skipped)
		/// </summary>
		/// <returns>The next token from the current position.</returns>
		private yyToken yylex()
		{
			// Be conservative about pushing back from lower level steps
			prevState = state;
			LexContextNode ourContext = null;
			// A token stored by lexsteer is handed back exactly once and bypasses all context
			// tracking below.
			if (state.PushbackToken != yyToken.YYEMPTY)
			{
				yyToken t = state.PushbackToken;
				state.PushbackToken = yyToken.YYEMPTY;
				return t;
			}
			yyToken res = doYylex();
			yyToken nextToken;
			LexState saveState;
			SemanticValue saveval;
			CalleeInfo funcInfo = null;
			switch (res)
			{
			case (yyToken)'(':
				// Each open paren pushes a context node; the matching close paren pops it, so
				// nesting depth of the node chain follows paren depth.
				state.Context = new LexContextNode(state.Context);
				if (state.Context.Outer.Current != LexContext.TableExpectTable)
					// Unless a table is expected here, look ahead to find out what the paren-group holds
					goto case yyToken.K_NOT;
				// Directly inside an expected table, the group is marked as a table without
				// lookahead.
				state.Context.Current = LexContext.TableExpectTable; // Tell our successors that anything can follow
				return res;

			case (yyToken)')':
				// With no outer node there is nothing to pop; the parser reports the stray paren.
				if (state.Context.Outer == null) // forgotten or mis-placed open parens - let parser figure it out
					return res;
				else {
					ourContext = state.Context;
					state.Context = state.Context.Outer;
					// Every group must be classified by its close paren, either at open time or by
					// lookahead inside it.
					if (ourContext.Current == LexContext.Unknown) // We better have figured it out by now
						throw new System.Exception("Found indeterminate paren-group at close paren");

					// Outside an arithmetic context, look ahead past the close paren to decide.
					if (state.Context.Current != LexContext.Arithmetic && state.Context.Current != LexContext.TableExpectArithmetic)
						goto case yyToken.K_NOT;
					// A plain arithmetic paren-group needs no special treatment
					if (ourContext.Current == LexContext.Arithmetic)
						return res;
					// Otherwise tell the parser in advance that the paren-group was not arithmetic.
					return yylval.Token = yyToken.BetweenArithmeticStuff;
				}

			case yyToken.ID:                    // This is definitely an SQL identifier that happens to match a table name
				return res;

			default:                            // Look for identifiers that have to have parens and start an arithmetic expression
				// If this is a function, we need to search ahead for an open-paren to find out how to tranlate it.
				string name = KwdToID(res);
				if (name == null)
					return res;
				funcInfo = Generator.GetFunctionObject(name);
				// CustomParse functions are left to the parser; other known functions need
				// lookahead to see whether an open paren follows.
				if (funcInfo != null && funcInfo.SpecialParsing != CalleeInfo.SpecialParsings.CustomParse)
					goto case yyToken.K_NOT;
				return res;

			case yyToken.K_NOT:
			case yyToken.K_UNION:		// Compound token
				#region Compound tokens
				// The lookahead below consumes tokens; restoring this state and semantic value
				// afterwards means only the classification of res changes, and the peeked tokens
				// are read again on the next call.
				saveState = state; saveval = yylval;
				nextToken	= doYylex();
				switch(res) {
				case yyToken.K_UNION:
					if (nextToken==yyToken.K_JOIN)
						return (yylval.Token = yyToken.K_UNION_JOIN);
					break;
				case yyToken.K_NOT:
					if (nextToken==yyToken.K_LIKE)
						return (yylval.Token = yyToken.K_NOT_LIKE);
				break;
				case (yyToken)'(':
					// Default guess for a group; only the keywords below switch it to a table
					// expression.
					state.Context.Current = LexContext.Arithmetic;	// suppress special casing for optimized prefix-()
					switch(nextToken) {
					case yyToken.K_SELECT:
					case yyToken.K_TABLE:
					case yyToken.K_VALUES:
						state.Context.Current = LexContext.TableExpectTable;	// When we saw the open paren, it was marked indeterminate so we need to CLARIFY that it in fact denotes the start of a TableExpression
						break;
					case yyToken.ID:	// An identifier followed by a table-expression keyword starts a TableExpression
						// This consumes a second token of lookahead; the rewind at the end of the
						// method undoes it as well.
						switch(doYylex()) {
						case yyToken.K_AS:	// Alias of a (subexpression)
						case yyToken.K_JOIN:	// TableExpression list
						case yyToken.K_UNION:	// TableExpression combination
						case yyToken.K_EXCEPT:	// TableExpression combination
						case yyToken.K_INTERSECT:	// TableExpression combination
						case yyToken.K_INNER:	// Start of "INNER JOIN..."
						case yyToken.K_LEFT:	// Start of JOIN
						case yyToken.K_RIGHT:	// Start of JOIN
						case yyToken.K_CROSS:	// Start of JOIN
						case yyToken.K_NATURAL: // Start of JOIN
						case yyToken.K_FULL:	// Start of JOIN
						case yyToken.K_OUTER:	// End of "INNER JOIN..." and countless others
							state.Context.Current = LexContext.TableExpectTable;	// When we saw the open paren, it was marked indeterminate so we need to CLARIFY that it in fact denotes the start of a TableExpression
							break;
						}
						break;
					// For "((", the outer group's kind is decided later, when its close paren is
					// examined.
					case (yyToken)'(':
						// Return to indeterminate to recursively reapply the same disambiguation rules
						state.Context.Current = LexContext.Unknown;
						break;
					}
					break;

				case (yyToken)')':	// Entering maybe the tricky final paren
					// A group still Unknown here is settled by the token after its close paren,
					// e.g. ") AS x" or ") JOIN" makes it a table.
					if (state.Context.Current == LexContext.Unknown) {	// Not yet sure since there is pending lookahead on this paren-group - but now we are
						switch(nextToken) {
						case yyToken.K_AS:	// Alias of a (subexpression)
						case yyToken.K_JOIN:	// TableExpression list
						case yyToken.K_UNION:	// TableExpression combination
						case yyToken.K_EXCEPT:	// TableExpression combination
						case yyToken.K_INTERSECT:	// TableExpression combination
						case yyToken.K_INNER:	// Start of "INNER JOIN..."
						case yyToken.K_LEFT:	// Start of JOIN
						case yyToken.K_RIGHT:	// Start of JOIN
						case yyToken.K_CROSS:	// Start of JOIN
						case yyToken.K_NATURAL: // Start of JOIN
						case yyToken.K_FULL:	// Start of JOIN
						case yyToken.K_OUTER:	// End of "INNER JOIN..." and countless others
							state.Context.Current = LexContext.TableExpectTable;	// Change this to "yes" (from our dirty middle lookahead)
							break;
						case (yyToken)')':	// A nested paren-group takes on the inner group's interpretation
							// ourContext is the group just closed, so "))" passes the inner
							// group's kind to the outer one.
							state.Context.Current = ourContext.Current;
							break;
						default:
							state.Context.Current = LexContext.Arithmetic;	// Nope, it was an arithmetic expression after all
							break;
						}
					}

					// A non-arithmetic group followed by arithmetic, or by AS, is reported as
					// BetweenArithmeticStuff instead of ')', so the parser learns the group's kind
					// before reading on.
					if (ourContext.Current != LexContext.Arithmetic  // and now we can see the result so we can tell the parser in advance
						&& (state.Context.Current == LexContext.Arithmetic
						|| nextToken == yyToken.K_AS	// Above algorithm doesn't work for (...)AS
						)
					) {
						res = (saveval.Token = yyToken.BetweenArithmeticStuff);
					}
					break;

				default:
					if (nextToken == (yyToken)'(')
					{
						// funcInfo is set only on the default path from a keyword with a known
						// function, so it is non-null here.
						saveval.FuncInfo = funcInfo;
						switch(funcInfo.SpecialParsing)
						{
						case CalleeInfo.SpecialParsings.Normal:
							// Normal functions don't use any lexer magic - each instance is just an ID with no keyword treatment.
							res = yyToken.FUNC_NORMAL;
							break;
						case CalleeInfo.SpecialParsings.OptionalQuantifier:
							// Account for any lexically recursive prefix-open-parens, cheaply trading for a little extra stack space in the parser
							res = yyToken.FUNC_OPT_QUANTIFIER;
							break;
						case CalleeInfo.SpecialParsings.Star:
							// Name * argList pairs are TableExpressions
							res = yyToken.FUNC_STAR;
							break;
						case CalleeInfo.SpecialParsings.QualifiedStar:
							// identifier . identifier( * argList) pairs are TableExpressions
							res = yyToken.FUNC_QSTAR;
							break;
						}
					}
					break;
				}

				// Every compound case that does not return early rewinds here, so the token after
				// NOT, UNION, a paren or a function name is never lost.
				state = saveState;
				yylval = saveval;
				return res;

				#endregion
			}
		}
		/// <summary>
		/// A part of lexical analysis to recognize tokens and turn the appropriate ones into keywords.
		/// </summary>
		private yyToken doYylex()
		{
			for (;;)
			{
				// End detection
				if (state.Position >= stringLength)
					return yyToken.YYtEND;

				char ch = stringToParse[state.Position++];
				// Recognize special they-say-we-have-to cases first.
				if (ch == '\n') {
					++state.Line;
					state.LinePosition = state.Position;
				}
				else if (!char.IsWhiteSpace(ch))
				{
					// unquoted id "((alpha() | "_" | "#" | "@")(alpha() | "_" | "#" | "@" | digit)*"
					if (char.IsLetter(ch) || ch == '_' || ch == '@' || ch == '#')
					{
						int tend;
						// Starts at the first character of the word; "$" is allowed after the
						// first character but cannot start a word.
						for (tend = state.Position-1; ++tend < stringLength;)
						{
							ch = stringToParse[tend];
							if (!char.IsLetter(ch) && !char.IsDigit(ch) && ch != '_' && ch != '@' && ch != '#' && ch != '$')
								break;
						}
						// Keywords and identifiers are matched case-insensitively by lowering the
						// whole word.
						string token = stringToParse.Substring(state.Position-1, tend - (state.Position-1)).ToLower();
						state.Position = tend;
						if (KeywordTable.ContainsKey(token))
							return (yylval.Token = KeywordTable[token]);
						// If not found in keywords, must be identifier
						yylval.ID = token;
						return (yyToken.ID);
					}
					// unsigned int  "digit+"
					else if (char.IsDigit(ch))
					{
						int tend;

						for (tend = state.Position-1; ++tend < stringLength;)
							if (!char.IsDigit(ch = stringToParse[tend]))
								break;
						// uint.Parse throws OverflowException for digit runs above 4294967295; no
						// sign is read here.
						yylval.UNSIGNED = uint.Parse(stringToParse.Substring(state.Position-1, tend - (state.Position-1)));
						state.Position = tend;
						return(yyToken.UNSIGNED);
					}
					else
						// Two-character tokens that coexist with single-character
						// tokens also checked here.
					{
						char ch2;
						// A special character as the very last input character skips all
						// two-character checks and becomes a single-character token.
						if (state.Position < stringLength)	// Have something after
						{
							// Common cases first - double-quoted identifier ("char), single-quoted string ('char)
							// or bracketed (SQL Server) identifier ([char])
							// The former two can have embedded quotes by doubling them up so we have to scan for actual closing quote
							switch (ch)
							{
							case '"':
								{
									int iequote;
									int iline = state.Position;
									StringBuilder sb = new StringBuilder();

									// Each pass copies text up to the next quote; if that quote is
									// followed by another quote, the pair is an escaped quote and
									// scanning continues. For "a""b" the output is a"b.
									do {
										iequote = stringToParse.IndexOf('"', iline);
										if (iequote < 0) {
											yyerror("Unclosed delimited identifier");
											iequote = stringLength;
											return yyToken.YYtEND;
										}
										if (iline != state.Position)
											sb.Append("\"");	// Pair of embedded quotes yield one output quote
										sb.Append(stringToParse, iline, iequote-iline);
										// iequote now points just past the closing quote, which is
										// where scanning resumes.
										iline = ++iequote + 1;
									} while(iequote < stringLength && stringToParse[iequote] == '"');

									// Count embedded newlines
									for (int i = state.Position; (i = stringToParse.IndexOf('\n', i, iequote-i)) >= 0; state.LinePosition = ++i)
										state.Line++;
									// Quoted identifiers are lowered like unquoted ones, so
									// quoting does not keep case.
									yylval.ID = sb.ToString().ToLower();
									state.Position = iequote;
									return yyToken.ID;
								}
							case '\'':
								{
									int iequote;
									int iline = state.Position;
									StringBuilder sb = new StringBuilder();
									// Keep looking until we see a quote that is not followed immediately by another quote
									do {
										iequote = stringToParse.IndexOf('\'', iline);
										if (iequote < 0) {
											yyerror("Unclosed string constant");
											iequote = stringLength;
											return yyToken.YYtEND;
										}
										if (iline != state.Position)
											sb.Append("'");	// Pair of embedded quotes yield one output quote
										sb.Append(stringToParse, iline, iequote-iline);
										iline = ++iequote + 1;
									} while(iequote < stringLength && stringToParse[iequote] == '\'');

									// Count embedded newlines
									for (int i = state.Position; (i = stringToParse.IndexOf('\n', i, iequote-i)) >= 0; state.LinePosition = ++i)
										state.Line++;
									// String constants keep their case, unlike identifiers.
									yylval.STRING = sb.ToString();
									state.Position = iequote;
									return yyToken.STRING;
								}
							case '[':
								{
									// Bracketed identifiers have no escape for an embedded ']';
									// the first one ends the name.
									int iequote = stringToParse.IndexOf(']', state.Position);
									if (iequote < 0) {
										yyerror("Unclosed delimited identifier");
										iequote = stringLength;
										return yyToken.YYtEND;
									}
									// Count embedded newlines
									for (int i = state.Position; (i = stringToParse.IndexOf('\n', i, iequote-i)) >= 0; state.LinePosition = ++i)
										state.Line++;
									yylval.ID = stringToParse.Substring(state.Position, iequote - state.Position) .ToLower();
									state.Position = iequote + 1;
									return yyToken.ID;
								}
							case '-':
								if ((ch2 = stringToParse[state.Position++]) == '-') {
									// The '--' comment- scan until newline is found
									state.Position = stringToParse.IndexOf('\n', state.Position);
									if (state.Position >= 0)
										continue;
									state.Position = stringLength;
									continue;
								}
								break;
							case '/':
								if ((ch2 = stringToParse[state.Position++]) == '*') {
									// The '/*' comment - it terminates at the earliest "*/".
									int tend = stringToParse.IndexOf("*/", state.Position);
									if (tend < 0) {
										yyerror("Unclosed comment");
										// An unclosed comment reports an error; yyerror throws, so
										// this assignment is not reached in practice.
										tend = stringLength;
									}
									else
										tend += 2;
									// Count embedded newlines
									for (int i = state.Position; (i = stringToParse.IndexOf('\n', i, tend-i)) >= 0; state.LinePosition = ++i)
										state.Line++;
									state.Position = tend;
									continue;
								}
								break;
							// Compound symbols, but two-character same as 2-char C++ operators
							case '!':
								// "!<" means not-less, returned as GE; "!>" is returned as LE.
								switch(stringToParse[state.Position++]) {
								case '<':
									return yylval.Token = yyToken.GE;
								case '>':
									return yylval.Token = yyToken.LE;
								case '=':
									return yylval.Token = yyToken.NE;
								}
								break;
							case '<':
								switch(ch2 = stringToParse[state.Position++]) {
								case '=':
									return (yylval.Token = yyToken.LE);
								case '>':
									return (yylval.Token = yyToken.NE);
								}
								break;
							case '>':
								if ((ch2 = stringToParse[state.Position++]) == '=')
									return (yylval.Token = yyToken.GE);
								break;

							// Unrecognized single character token (also C++ operators) - fall through to single-char detection
							default:
								// Balances the decrement below so the net position is unchanged
								// for plain characters.
								++state.Position;
								break;
							}
							// Undoes the peek at the second character when no two-character token
							// matched, so it is lexed on its own next time.
							--state.Position;
						}
						// Only characters below 128 can be single-character tokens.
						if (ch < 128)
							return yylval.Token = (yyToken)ch;
						// yyerror throws, so the loop does not continue past an illegal character.
						yyerror("Illegal input character: '" + ch + "' (" + ((uint)ch).ToString() + ")");
					}
				}
			}
		}
		/// <summary>
		/// Append the text of a token to a string builder.
		/// </summary>
		public static void AppendTokenToString(StringBuilder sb, yyToken tok)
		{
			// Token values below 256 are the characters themselves; higher values are keywords or
			// named tokens.
			if (tok < (yyToken)256)
				sb.Append((char)tok);
			else
				sb.Append(KwdToID(tok));
		}
		/// <summary>
		/// Reverse-lookup a token value to get a string. The inverse of Keyword2Token lookups.
		/// </summary>
		/// <returns>NULL for identifiers or complicated things like PARAMETERS, INTEGER constants, literal strings etc</returns>
		public static string KwdToID(yyToken t)
		{
			if (ReverseKeywordTable.ContainsKey(t))
				// If we had a table mapping token to string, the conversion is automatic in TreeWeaver
				return ReverseKeywordTable[t].ToLower();
			// Regular char token?
			if (t < (yyToken)256)
				return new string((char)t,1);
			// Identifiers, numbers and strings have no fixed text, so callers must handle null.
			return null;
		}
		/// <summary>
		/// Records a keyword and associate values for eventual translating and for reverse-translating tokens
		/// to their text.
		/// </summary>
		private static void AddKeyword(string kwdText, yyToken token)
		{
			kwdText = kwdText.ToLower();
			// Dictionary.Add throws on a duplicate, so each keyword text and each token can be
			// registered only once.
			KeywordTable.Add(kwdText, token);
			ReverseKeywordTable.Add(token, kwdText);
		}
		/// <summary>
		/// Records a token for reverse-translating tokens to their text.
		/// </summary>
		private static void AddNonliteralToken(string tokText, yyToken token)
		{
			ReverseKeywordTable.Add(token, tokText);
		}

		#endregion

		#region Type-Related Resolution
		/// <summary>
		/// Create a TypeInfo object out of a type specification i.e. a type name and (optionally) parameters surrounded by parens.
		/// </summary>
		/// <param name="typeSpec"></param>
		/// <param name="withParams"></param>
		/// <returns></returns>
		private TypeInfo.TypeInfo Parse_Type_Token(string typeSpec, bool withParams) {
			if (withParams) {
				// Advance over the parenthesis-enclosed type parameters.
				lexunget();
				while (state.Position < stringLength && char.IsWhiteSpace(stringToParse[state.Position])) {
					if (stringToParse[state.Position++] == '\n') {
						state.Line++;
						state.LinePosition = state.Position;
					}
				}
				int start = state.Position;
				int parenLevel = 0;
				// Search forward until we hit the end of string or the parens balance
				do
					switch(stringToParse[state.Position++]){
						case '\n':
							state.Line++;
							state.LinePosition = state.Position;
							break;
						case ')':
							--parenLevel;
							break;
						case '(':
							++parenLevel;
							break;
						default:
							break;
					} while (state.Position < stringLength && parenLevel > 0);
				if (parenLevel > 0)
					yyerror("Unbalanced parentheses in type specifier");
				// The raw parameter text, including the parens, is appended as-is, e.g. "decimal"
				// plus "(10, 2)".
				typeSpec = typeSpec + stringToParse.Substring(start, state.Position - start);
			}
			try {
				return Generator.GetTypeFromSpecification(typeSpec);
			} catch (System.Exception e) {
				yyerror("Unable to parse type specification '" + typeSpec + "': " + Exception.FullMessage(e, false));
				return null;
			}
		}
		/// <summary>
		/// Create a ScalarNode to represent a function to return the complement of an input scalar.
		/// </summary>
		/// <param name="operand">The ScalarNode that computes the value to be complemented</param>
		/// <returns></returns>
		private ScalarNode NewNot(ScalarNode operand) {
			return new OperationScalarNode(Generator.GetUnaryOperatorFunctionObject(yyToken.K_NOT), new ScalarNode[] {operand});
		}
		#endregion
		#region Error Handling
		/// <summary>
		/// Reports an error to the user in terms of Line number and character within the line
		/// </summary>
		private void yyerror(string s) {
			// Column is zero-based: the offset from the start of the current line.
			error("Line " + state.Line.ToString() + ", character " + (state.Position-state.LinePosition).ToString() + ": " + s);
		}
		/// <summary>
		/// Signals an internal error in the form of a generic string-only exception.
		/// </summary>
		/// <param name="s">String describing the error</param>
		private static void error(string s) {
			throw new System.Exception(s);
		}
		#endregion
		#region Parse State Navigation support
		private void	lexsteer(yyToken lexval) {
			state.PushbackToken = lexval;
		}
		private LexSavedState lextell() {
			return new LexSavedState(state);
		}
		private void lexseek(LexSavedState s) {
			state = s.State;
			// After a seek, prevState no longer matches the current position, so lexunget is
			// disabled until the next yylex.
			prevState.Invalidate();
		}
		private void lexskip(yyToken skipto) {
			yyToken y;
			int nested = 0;
			do {
				y = doYylex();
				// Track nesting of parens so we only stop at the requested token outside them
				if (y == (yyToken)'(')
					++nested;
				else
				if (y == (yyToken)')')
					--nested;
				// A match at depth zero or less stops; the matched token is consumed, not left for
				// the parser.
				if (nested <= 0 && y == skipto)
					break;
			} while (y != yyToken.YYtEND);
			prevState.Invalidate();
		}
		private void lexunget() {
			// Just in case
			if (prevState.Position == -1)
				throw new System.Exception("Cannot do a lexunget");
			state = prevState;
			prevState.Invalidate();
		}
		/// <summary>
		/// Call back from PARSER when a paren group's choice is made
		/// </summary>
		private void Expect(LexContext to_expect) {
			if (state.Context.Current != LexContext.TableExpectTable && state.Context.Current != LexContext.TableExpectArithmetic)
				throw new System.Exception("Call to Expect(...) in illegal context");
			if (to_expect != LexContext.TableExpectTable && to_expect != LexContext.TableExpectArithmetic)
				throw new System.Exception("Illegal argument to Expect(...)");
			state.Context.Current = to_expect;
		}
		private void DisambiguateOpenParen(LexContext toExpect)
		{
			// identity and no-constraints and anything-constrains-to-do cases
			if (state.Context.Current == toExpect)
				return;
			if (state.Context.Current != LexContext.Unknown)
				throw new System.Exception("Call to DisambiguateOpenParen(...) in illegal context");
			state.Context.Current = toExpect;
		}
		#endregion
	}
}
