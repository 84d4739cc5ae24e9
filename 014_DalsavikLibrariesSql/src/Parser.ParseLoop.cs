/*
 * Runs a table-driven LR parser over SQL tokens from yylex, building query and scalar node trees
 * in the rule actions and leaving the finished result in TableResult, ScalarResult or
 * CurrentTable. yyparse keeps a stack of state/value pairs. It asks yyfindshift whether the
 * lookahead can be shifted and yygotostate where a reduced rule leads, and otherwise reduces by a
 * state's default rule or exception-table rule. Rule actions share parser fields such as
 * CurrentScope and CurrentQuery, saving the outer value as a symbol's value and restoring it in a
 * later rule, and some rewind or steer the lexer so text is read again in another context. Errors
 * pop the stack until a state can shift the error token, and rule 156 reuses that popping to
 * inject a token chosen from the function's parsing kind.
 */
using System;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.Sql {
	using Exception = System.Exception;	// not Dalsavik.Libraries.Exception, which takes translation keys
	public partial class Parser {
		/// <summary>
		/// Returns 0 when rule 0 accepts the input, 1 when a syntax error cannot be recovered or an
		/// injected token finds no state to shift into, and 2 when the stack cannot grow; the error
		/// count, error flag and lookahead are reset on each call.
		/// </summary>
		public int yyparse() {
			// Starting stack length; pushes past it grow the array as shown below, up to
			// yymaxdepth.
			const int yyinitdepth = 201;
			const int yyinitstate = 254;
			// Upper bound checked by the assertion before each state is stacked.
			const int yymaxstate = 3328;
			const int yydefbase = 255;		// states from here on take a default reduction
			// Turns a default-reduction state into its rule: with yydefbase 255, state 300 gives
			// (300 - 255) & 511 = 45, so it reduces by rule 45 without reading a token.
			const int yyrulemask = 511;
			const int yyndefstates = 86;	// states from here on have no default or exception reduction
			// Bound on the start index of an exception-table run, asserted before yyex is scanned.
			const int yynex = 3084;
			// Number of rules; every reduction asserts that its rule number is below it.
			const int yynrules = 270;
			// Rules numbered from here on are reduced in place without an action: the top entry's
			// state is swapped for the goto from the entry beneath it, and its value is kept.
			const int yysplit = 225;
			// Code the action tables use for the error token; only the direct catch check in the
			// error path passes it to yyfindshift, while the pop loop searches with
			// yyToken.YYtERROR.
			const int yyerrtoken = 257;

			// Each entry pairs a state with the value of the symbol shifted or reduced into it;
			// entry 0 is never written because yysi is incremented before the first store, so slot
			// 1 holds the start state.
			YY_STACKTYPE[] yystack = new YY_STACKTYPE[yyinitdepth];
			int yysi = 0;
			int yystate = yyinitstate;
			// Rule number being reduced, also borrowed to hold the lookahead around YYSERROR.
			int yyn = 0;
			// State reached by the most recent shift of the error token; the pop loop will not
			// shift the error token again out of a stack state equal to it, which keeps recovery
			// from cycling on one state, and each real token shifted during recovery clears it to
			// 0.
			int yyerrstate = 0;
			// Token the pop loop looks for a state to shift: the error token during recovery, or a
			// function token that rule 156 substitutes for the reduced name.
			yyToken yygtoken = yyToken.YYtERROR;
			yynerrs = 0;
			// 0 means normal parsing; recovery sets it to 3 and each input token shifted
			// afterwards lowers it by one, so three shifts return to normal, and errors met before
			// then are not reported.
			yyerrflag = 0;
			// A negative yychar means no lookahead is held, and the next step that needs one calls
			// yylex; YYEMPTY is set this way after every shift.
			yychar = yyToken.YYEMPTY;

			// Each pass of this outer loop pushes one state, the start state first, and then the
			// inner loop decides what to do from it.
			for (;;) {
				// stack the new state and value
				yyassert(yystate <= yymaxstate, "state ", yystate);
				// Growth on overflow: with yysincr 0 the array doubles, so 201 entries become 402;
				// otherwise it grows by yysincr; both are capped at yymaxdepth.
				if (++yysi >= yystack.Length) {
					int yyl;
					if (yysincr == 0) {
						yyl = yystack.Length*2;
					} else {
						yyl = yystack.Length + yysincr;
					}
					if (yyl > yymaxdepth) {
						yyl = yymaxdepth;
					}
					YY_STACKTYPE[] yys2 = new YY_STACKTYPE[yyl];
					// When the stack is already yymaxdepth long, the capped size is no larger, so
					// the parse stops with 2 instead of writing past the end.
					if (yyl <= yystack.Length || yys2 == null) {
						yyerror("Parser stack overflow");
						return 2;
					}
					// The old entries are copied so the states and values below the top stay
					// reachable for reductions and error popping.
					Array.Copy(yystack, yys2, yystack.Length);
					yystack = yys2;
				}
				yystack[yysi].State = yystate;
				// yyval is the value of the symbol that led to yystate: the lexer value after a
				// shift, the rule's value after a reduction, or the value at hand when recovery or
				// injection shifts.
				yystack[yysi].Value = yyval;

				bool yypush = false;	// a new state was reached and must be stacked
				bool yyinject = false;	// yygtoken must be shifted without starting error recovery
				// Shifts, reduces or handles an error in the current state, leaving by break once
				// a state must be pushed (yypush), a token injected (yyinject), or the stack
				// popped for recovery.
				for (;;) {
					YYPD_state(yystate, yychar);
					bool yysyntaxerror = false;
					if (yystate >= yydefbase) {
						// These states reduce by a rule fixed by the state number alone, so no
						// lookahead is read; see yyrulemask for a worked value.
						yyn = (yystate - yydefbase) & yyrulemask;
					} else {
						// A negative yyatptr entry means the state has no shift actions, so the
						// lookahead is read only when a shift is possible or an exception table
						// needs it.
						if (yyatptr[yystate] >= 0) {
							if ((int) yychar < 0) {
								// A negative code from yylex is taken as end of input and replaced
								// by YYtEND before it is matched.
								if ((int) (yychar = yylex())<0) yychar = yyToken.YYtEND;
								YYPD_read(yychar);
							}
							int yynext;
							// On a shift, the lexer's yylval becomes the value stacked with the
							// new state, and the lookahead is consumed.
							if (yyfindshift(yystate, (int) yychar, out yynext)) {
								yystate = yynext;
								yyval = yylval;
								yychar = yyToken.YYEMPTY;
								// During recovery each shifted input token counts down yyerrflag
								// and frees yyerrstate, so the error token may later be shifted
								// from that state again.
								if (yyerrflag!=0) {
									yyerrflag--;
									yyerrstate = 0;
								}
								yypush = true;
								break;
							}
						}
						// From yyndefstates up, a state has neither a default rule nor an
						// exception table, so failing to shift here is a syntax error.
						if (yystate >= yyndefstates) {
							yysyntaxerror = true;
						} else if ((yyn = yydef[yystate]) < 0) {
							yyassert(~yyn < yynex, "exception ", yystate);
							// The scan below stops at the lookahead's pair or at a negative token
							// entry, whose partner is the fallback rule: with pairs
							// (5,12),(7,30),(-1,40), lookahead 7 reduces by rule 30 and lookahead
							// 9 by rule 40.
							int yyp = ~yyn;
							if ((int) yychar < 0) {
								if ((int) (yychar = yylex())<0) yychar = yyToken.YYtEND;
								YYPD_read(yychar);
							}
							while (yyex[yyp]>=0 && yyex[yyp]!=(int) yychar) yyp += 2;
							yyn = yyex[yyp+1];
							yyassert(yyn >= 0, "Ex table not reduce ", yyn);
						}
					}
					if (!yysyntaxerror) {
						yyassert(yyn < yynrules, "reduce ", yyn);
						// Reducing in place replaces the top state rather than pushing, so the
						// loop goes on from the goto state with the same depth and value.
						if (yyn >= yysplit) {
							YYPD_reduce(yystack[yysi-1].State, yyn);
							yystack[yysi].State = yystate = yygotostate(yystack[yysi-1].State, yyn);
							continue;
						}
						// yys keeps the old top so actions can address the right-hand symbols: yys
						// is the last, yys-1 the one before it; in a four-symbol rule such as 11,
						// yys-3 is the first.
						int yys = yysi;
						// Pops the rule's right-hand side; yystack[yysi] is then the state the
						// goto is taken from.
						yysi -= yyrlen[yyn];
						YYPD_reduce(yystack[yysi].State, yyn);
						// The default result is the first right-hand symbol's value, kept when an
						// action does not assign yyval.
						yyval = yystack[yysi+1].Value;
						switch (yyn) {
						// Rules 2 to 6 store the finished parse in TableResult, ScalarResult or
						// CurrentTable for the caller; rule 2 takes the symbol before the last.
						case 2:
							{ TableResult = yystack[yys-1].Value.Table;}
							break;
						case 3:
							{ TableResult = yystack[yys].Value.Table;}
							break;
						case 4:
							{ TableResult = yystack[yys].Value.Table;}
							break;
						case 5:
							{ ScalarResult = yystack[yys].Value.Scalar;}
							break;
						case 6:
							{ CurrentTable = yystack[yys].Value.Table;}
							break;
						// A TopCount of uint.MaxValue means no TOP clause, the same test rule 96
						// uses; a TOP ... WITH TIES query reaching this rule is reported through
						// error().
						case 7:
							{if (yystack[yys].Value.Table is QuerySpecificationNode && ((QuerySpecificationNode)yystack[yys].Value.Table).TopCount!=uint.MaxValue && ((QuerySpecificationNode)yystack[yys].Value.Table).TopWithTies) error("SELECT TOP n ... WITH TIES can only be used with ORDER BY clause");}
							break;
						case 8:
							{ CurrentQuery.TopCount = yystack[yys-2].Value.UNSIGNED;}
							break;
						// A table name is resolved through Generator while parsing, and an unknown
						// name throws UndeclaredTableException instead of calling error().
						case 9:
							{ITable tbl = Generator.GetTableObject(yystack[yys].Value.ID);
                          if (tbl==null) throw new UndeclaredTableException(yystack[yys].Value.ID);
                          yyval.Table = new ExplicitTableNode(tbl);}
							break;
						case 10:
							{ yyval.Table = new TableReferenceNode(yystack[yys].Value.Table,null,null);}
							break;
						case 11:
							{ yyval.Table = new TableReferenceNode(yystack[yys-3].Value.Table,yystack[yys-1].Value.ID,yystack[yys].Value.IDList);}
							break;
						case 12:
							{ yyval.Table = new TableReferenceNode(yystack[yys-3].Value.Table,yystack[yys-1].Value.ID,yystack[yys].Value.IDList);}
							break;
						case 13:
							{ yyval.Table = yystack[yys].Value.Table;}
							break;
						case 14:
							{ yyval.IDList=yystack[yys-1].Value.IDList;}
							break;
						// Rules 15 and 16 build an ID list left to right: 16 appends to the list
						// the left symbol built and passes the same object up, so n names make one
						// List rather than n copies.
						case 15:
							{yyval.IDList=new System.Collections.Generic.List<string>();yyval.IDList.Add(yystack[yys].Value.ID);}
							break;
						case 16:
							{yyval.IDList=yystack[yys-2].Value.IDList;yystack[yys-2].Value.IDList.Add(yystack[yys].Value.ID);}
							break;
						// A qualified column is looked up in the table reference the qualifier
						// names; when it is missing, the exception names the table object for an
						// explicit table source and falls back to a text message for any other
						// source.
						case 17:
							{ var	t=CurrentScope.LookupTableReference(yystack[yys-2].Value.ID);
                          var	sn=CurrentScope.LookupColumnReference(yystack[yys-2].Value.ID,t,yystack[yys].Value.ID);
                          if (sn==null) {
							if (t.Source is ExplicitTableNode) {
								var	x=(ExplicitTableNode)t.Source;
								throw new UndeclaredFieldException(x.TableObject,yystack[yys].Value.ID);
							} else
								throw new Exception("Referenced column '"+yystack[yys-2].Value.ID+"."+yystack[yys].Value.ID+"' not found");
						  }
                          yyval.Scalar = new ColumnReferenceScalarNode(sn);}
							break;
						case 18:
							{ColumnNode col=CurrentScope.LookupColumnReference(yystack[yys].Value.ID);
                          yyval.Scalar = new ColumnReferenceScalarNode(col);}
							break;
						case 19:
							{ yyval.Quantifier = OperationScalarNode.Quantifiers.Distinct;}
							break;
						case 20:
							{ yyval.Quantifier = OperationScalarNode.Quantifiers.All;}
							break;
						// Rules 21 to 29 come in three identical sets: a single scalar or a
						// parenthesised scalar list becomes a one-row table built by the
						// RVCCGenerator, and a table passes through.
						case 21:
							{ yyval.Table = new RowValueConstructorNode(Generator.RVCCGenerator, yystack[yys].Value.Scalar);}
							break;
						case 22:
							{ yyval.Table = new RowValueConstructorNode(Generator.RVCCGenerator, yystack[yys-1].Value.ScalarList);}
							break;
						case 23:
							{ yyval.Table = yystack[yys].Value.Table;}
							break;
						case 24:
							{ yyval.Table = new RowValueConstructorNode(Generator.RVCCGenerator, yystack[yys].Value.Scalar);}
							break;
						case 25:
							{ yyval.Table = new RowValueConstructorNode(Generator.RVCCGenerator, yystack[yys-1].Value.ScalarList);}
							break;
						case 26:
							{ yyval.Table = yystack[yys].Value.Table;}
							break;
						case 27:
							{ yyval.Table = new RowValueConstructorNode(Generator.RVCCGenerator, yystack[yys].Value.Scalar);}
							break;
						case 28:
							{ yyval.Table = new RowValueConstructorNode(Generator.RVCCGenerator, yystack[yys-1].Value.ScalarList);}
							break;
						case 29:
							{ yyval.Table = yystack[yys].Value.Table;}
							break;
						case 30:
							{ yyval.ScalarList = yystack[yys].Value.ScalarList;}
							break;
						// A list starts with two elements, so a single parenthesised scalar stays
						// a scalar; rules 32 and 125 then append in place.
						case 31:
							{ yyval.ScalarList = new System.Collections.Generic.List<ScalarNode>();
                          yyval.ScalarList.Add(yystack[yys-2].Value.Scalar);
                          yyval.ScalarList.Add(yystack[yys].Value.Scalar);}
							break;
						case 32:
							{yyval.ScalarList = yystack[yys-2].Value.ScalarList; yyval.ScalarList.Add(yystack[yys].Value.Scalar);}
							break;
						case 33:
							{ yyval.Table = yystack[yys-1].Value.Table;}
							break;
						// Cross and union joins (34, 36) get no function and an empty name list,
						// while the natural join in 35 is handed the COALESCE function object
						// looked up through its keyword.
						case 34:
							{ JoinedTableNode jt = new JoinedTableNode(CurrentScope,JoinedTableNode.Operations.Cross,yystack[yys-3].Value.Table,yystack[yys].Value.Table);
									  jt.SetUsingNames(null,new string[0]);
                          yyval.Table = jt;}
							break;
						case 35:
							{ JoinedTableNode jt = new JoinedTableNode(CurrentScope,yystack[yys-2].Value.JoinOperation,yystack[yys-4].Value.Table,yystack[yys].Value.Table);
									  jt.SetNatural(Generator.GetFunctionObject(KwdToID(Parser.yyToken.K_COALESCE)));
                          yyval.Table = jt;}
							break;
						case 36:
							{ JoinedTableNode jt = new JoinedTableNode(CurrentScope,JoinedTableNode.Operations.Union,yystack[yys-2].Value.Table,yystack[yys].Value.Table);
									  jt.SetUsingNames(null,new string[0]);
                          yyval.Table = jt;}
							break;
						case 37:
							{ yyval.ExposingTable = CurrentScope;
                                              // Rule 37 saves the enclosing scope as its value and
                                              // makes the new join the current scope, so the join
                                              // condition or name list parsed next (rules 39, 40)
                                              // attaches to it; rule 38 returns the join and
                                              // restores the saved scope.
                                              JoinedTableNode	jt=new JoinedTableNode(CurrentScope,yystack[yys-2].Value.JoinOperation,yystack[yys-3].Value.Table,yystack[yys].Value.Table);
                                              CurrentScope=jt;}
							break;
						case 38:
							{ yyval.Table = (JoinedTableNode)CurrentScope; CurrentScope = yystack[yys-1].Value.ExposingTable;}
							break;
						case 39:
							{ ((JoinedTableNode)CurrentScope).SetJoinCondition(yystack[yys].Value.Scalar);}
							break;
						case 40:
							{ ((JoinedTableNode)CurrentScope).SetUsingNames(Generator.GetFunctionObject(KwdToID(Parser.yyToken.K_COALESCE)),yystack[yys].Value.IDList);}
							break;
						case 41:
							{	// We read a token too far, and will pick it up as the right hand side of a join.
                          // It's not efficient but the quickest way is just to unread the token and then
                          // tell the lexical analyzer to think an operand is expected next.
                          if (yychar!=yyToken.YYEMPTY) {lexunget();yychar=yyToken.YYEMPTY;}
                          Expect(LexContext.TableExpectArithmetic);
                          ((JoinedTableNode)CurrentScope).SetUsingNames(null,new string[0]);
                         }
							break;
						// Same rewind as rule 41, but the lexer is told a table is expected;
						// clearing yychar makes the driver call yylex again, so the pushed-back
						// token is read under the new context.
						case 42:
							{ if (yychar!=yyToken.YYEMPTY) {lexunget();yychar=yyToken.YYEMPTY;}
                          Expect(LexContext.TableExpectTable);}
							break;
						case 43:
							{ yyval.Scalar = yystack[yys-1].Value.Scalar;}
							break;
						case 44:
							{yyval.IDList=yystack[yys-1].Value.IDList;}
							break;
						case 45:
							{ yyval.JoinOperation=JoinedTableNode.Operations.Inner;}
							break;
						case 46:
							{ yyval.JoinOperation=JoinedTableNode.Operations.LeftOuter;}
							break;
						case 47:
							{ yyval.JoinOperation=JoinedTableNode.Operations.RightOuter;}
							break;
						case 48:
							{ yyval.JoinOperation=JoinedTableNode.Operations.FullOuter;}
							break;
						// Marks where the select list begins and skips the lexer ahead to FROM, so
						// the table part is parsed first and its names are in scope when the
						// select list is read later.
						case 49:
							{ // We read a token too far - required to decide when the table spec stops.
                          if (yychar!=yyToken.YYEMPTY) {lexunget();yychar=yyToken.YYEMPTY;}
                          yyval.LexSeek = lextell();
                          lexskip(Parser.yyToken.K_FROM);}
							break;
						// Saves the enclosing scope as this symbol's value; rule 54 restores
						// CurrentScope from it.
						case 50:
							{ yyval.ExposingTable = CurrentScope;
                          // This thwarts trouble with the select-list
                          if (yychar!=yyToken.YYEMPTY) {lexunget();yychar=yyToken.YYEMPTY;}
                          Expect(LexContext.TableExpectArithmetic);}
							break;
						// Keeps the enclosing query as this symbol's value and starts a new one
						// whose FROM clause wraps the parsed table list; that clause becomes the
						// scope the displaced select list resolves names in.
						case 51:
							{ yyval.QuerySpec = CurrentQuery;
                          CurrentQuery = new QuerySpecificationNode(new QuerySpecificationNode.FromClauseNode(CurrentScope,yystack[yys-1].Value.TableList));
                          CurrentScope = CurrentQuery.FromClause;}
							break;
						// Records where the table part ended, seeks back to the LexSeek six
						// symbols down (rule 49 sets LexSeek with lextell) and steers the lexer
						// with STEER_displaced_select_clause so the grammar now parses the select
						// list.
						case 52:
							{ // We read a token too far - required to decide when the table spec stops.
                          if (yychar!=yyToken.YYEMPTY) {lexunget();yychar=yyToken.YYEMPTY;}
                          yyval.LexSeek = lextell();
                          lexseek(yystack[yys-6].Value.LexSeek);
                          lexsteer(Parser.yyToken.STEER_displaced_select_clause);}
							break;
						// Returns the lexer to the LexSeek value one symbol down, so reading
						// carries on from a saved position after the displaced select list.
						case 53:
							{ // We read a token too far - required to decide when the table spec stops.
                          if (yychar!=yyToken.YYEMPTY) {lexunget();yychar=yyToken.YYEMPTY;}
                          lexseek(yystack[yys-1].Value.LexSeek);
                         }
							break;
						// Finishes the query specification: the new query becomes the value, and
						// the enclosing query and scope held at yys-6 and yys-7 are restored, so
						// nested subqueries unwind in order.
						case 54:
							{ yyval.Table = CurrentQuery;
                          CurrentQuery = yystack[yys-6].Value.QuerySpec;
                          CurrentScope = yystack[yys-7].Value.ExposingTable;}
							break;
						case 55:
							{ CurrentQuery.SetSelectStar();}
							break;
						case 56:
							{ CurrentQuery.SetSelectList(Generator.QSCGenerator, yystack[yys].Value.List);}
							break;
						// Select-list items are gathered in an ArrayList of objects, since an item
						// may be an expression node (59) or a table node (60).
						case 57:
							{ yyval.List = new System.Collections.ArrayList();
                          yyval.List.Add(yystack[yys].Value.Object);}
							break;
						case 58:
							{ yyval.List = yystack[yys-2].Value.List;
                          yyval.List.Add(yystack[yys].Value.Object);}
							break;
						case 59:
							{ yyval.Object = new SelectListExpressionNode(yystack[yys-1].Value.Scalar,yystack[yys].Value.ID);}
							break;
						case 60:
							{ yyval.Object = new SelectListTableNode(CurrentScope.LookupTableReference(yystack[yys-2].Value.ID));}
							break;
						case 61:
							{ yyval.ID = yystack[yys].Value.ID;}
							break;
						case 62:
							{ // We read a token too far - required to decide when either the table value constructor ends
                          // or a new join specification begins.
                          if (yychar!=yyToken.YYEMPTY) {lexunget(); yychar=yyToken.YYEMPTY;}
                          Expect(LexContext.TableExpectArithmetic);}
							break;
						case 63:
							{ yyval.Table = new TableValueConstructorNode(Generator.TVCCGenerator, yystack[yys].Value.TableList);}
							break;
						case 64:
							{ yyval.TableList = yystack[yys].Value.TableList;}
							break;
						case 65:
							{ yyval.TableList = new System.Collections.Generic.List<TableNode>();
                          yyval.TableList.Add(yystack[yys].Value.Table);}
							break;
						case 66:
							{yyval.TableList = yystack[yys-2].Value.TableList; yyval.TableList.Add(yystack[yys].Value.Table);}
							break;
						case 67:
							{ yyval.TableList = new System.Collections.Generic.List<TableNode>();
                          yyval.TableList.Add(yystack[yys].Value.Table);}
							break;
						case 68:
							{yyval.TableList = yystack[yys-2].Value.TableList; yyval.TableList.Add(yystack[yys].Value.Table);}
							break;
						// WHERE, GROUP BY and HAVING parts go straight into CurrentQuery, the
						// query rule 51 opened.
						case 69:
							{ CurrentQuery.SetWhere(yystack[yys].Value.Scalar);}
							break;
						case 70:
							{ CurrentQuery.SetGrouping(yystack[yys].Value.ScalarList);}
							break;
						case 71:
							{ yyval.ScalarList = yystack[yys].Value.ScalarList;}
							break;
						case 72:
							{ yyval.ScalarList = new System.Collections.Generic.List<ScalarNode>();
                          yyval.ScalarList.Add(yystack[yys].Value.Scalar);}
							break;
						case 73:
							{yyval.ScalarList = yystack[yys-2].Value.ScalarList; yyval.ScalarList.Add(yystack[yys].Value.Scalar);}
							break;
						case 74:
							{yyval.Scalar = yystack[yys].Value.Scalar; }
							break;
						case 75:
							{ CurrentQuery.SetHaving(yystack[yys].Value.Scalar);}
							break;
						case 76:
							{ yyval.Table = yystack[yys].Value.Table;}
							break;
						case 77:
							{ yyval.Table = yystack[yys].Value.Table;}
							break;
						case 78:
							{ yyval.Table = yystack[yys].Value.Table;}
							break;
						// Set operations 79, 80 and 84 pass the left and right tables, the Bool
						// two symbols back, the ID list one symbol back and the COALESCE function
						// object to a QueryExpressionNode.
						case 79:
							{ yyval.Table = new QueryExpressionNode(Generator.QECGenerator, QueryExpressionNode.Operations.Union, yystack[yys-2].Value.Bool, yystack[yys-4].Value.Table, yystack[yys].Value.Table, Generator.GetFunctionObject(KwdToID(Parser.yyToken.K_COALESCE)), yystack[yys-1].Value.IDList);}
							break;
						case 80:
							{ yyval.Table = new QueryExpressionNode(Generator.QECGenerator, QueryExpressionNode.Operations.Except, yystack[yys-2].Value.Bool, yystack[yys-4].Value.Table, yystack[yys].Value.Table, Generator.GetFunctionObject(KwdToID(Parser.yyToken.K_COALESCE)), yystack[yys-1].Value.IDList);}
							break;
						case 81:
							{ yyval.Table = yystack[yys].Value.Table;}
							break;
						case 82:
							{ yyval.Table = yystack[yys].Value.Table;}
							break;
						case 83:
							{ yyval.Table = yystack[yys].Value.Table;}
							break;
						case 84:
							{ yyval.Table = new QueryExpressionNode(Generator.QECGenerator, QueryExpressionNode.Operations.Intersect, yystack[yys-2].Value.Bool, yystack[yys-4].Value.Table, yystack[yys].Value.Table, Generator.GetFunctionObject(KwdToID(Parser.yyToken.K_COALESCE)), yystack[yys-1].Value.IDList);}
							break;
						case 85:
							{ yyval.Table = yystack[yys].Value.Table;}
							break;
						case 86:
							{ yyval.Table = yystack[yys].Value.Table;}
							break;
						case 87:
							{ yyval.Table = yystack[yys].Value.Table;}
							break;
						case 88:
							{ yyval.Table = yystack[yys-1].Value.Table;}
							break;
						case 89:
							{ yyval.Table = yystack[yys].Value.Table;}
							break;
						case 90:
							{ yyval.Table = yystack[yys].Value.Table;}
							break;
						case 91:
							{ yyval.Table = yystack[yys].Value.Table;}
							break;
						case 92:
							{ yyval.Table = yystack[yys].Value.Table;}
							break;
						case 93:
							{ yyval.IDList=yystack[yys].Value.IDList;}
							break;
						case 94:
							{ yyval.IDList=yystack[yys-1].Value.IDList;}
							break;
						case 95:
							{ yyval.IDList=yystack[yys].Value.IDList;}
							break;
						// A subquery with ORDER BY must be a query specification with TOP;
						// CurrentTable then becomes the table that sort keys in rules 101 to 103
						// resolve against and that receives AddSort.
						case 96:
							{ if (!(yystack[yys].Value.Table is QuerySpecificationNode) || ((QuerySpecificationNode)yystack[yys].Value.Table).TopCount==uint.MaxValue)
									  error("ORDER BY clause is only allowed on subqueries when the query expression is a query specification with a top clause (SELECT TOP n ...)");
					  CurrentTable = yystack[yys].Value.Table;}
							break;
						case 97:
							{ yyval.Table = yystack[yys-3].Value.Table;}
							break;
						case 98:
							{ yyval.Table = yystack[yys-1].Value.Table;}
							break;
						// A table of more than one column lowers yyn, so the goto after the switch
						// follows the left-hand side of the rule numbered one lower (98 for 99, 99
						// for 100); the stack was already popped by the original rule's length.
						case 99:
							{if (yystack[yys].Value.Table.Columns.Length > 1) { yyn--; YYPD_select(yyn); } else YYPD_select(yyn);}
							break;
						case 100:
							{if (yystack[yys].Value.Table.Columns.Length > 1) { yyn--; YYPD_select(yyn); } else YYPD_select(yyn);}
							break;
						// Adds a sort key from a zero-based column ordinal and the Bool of rule
						// 104 or 105.
						case 101:
							{CurrentTable.AddSort(yystack[yys-1].Value.UNSIGNED,yystack[yys].Value.Bool);}
							break;
						// A column name must match exactly one column: a negative ordinal is
						// reported as ambiguous when more than one column has the name, otherwise
						// as not found.
						case 102:
							{int i;
                          i=CurrentTable.FindUniqueColumnOrdinal(yystack[yys].Value.ID);
                          if (i<0)
                            if (CurrentTable.FindDuplicateColumnNameCount(yystack[yys].Value.ID)>1)
                              error("ORDER BY column name '"+yystack[yys].Value.ID+"' is ambiguous");
                            else
                              error("ORDER BY column name '"+yystack[yys].Value.ID+"' not found");
                          yyval.UNSIGNED = (uint)i;}
							break;
						// ORDER BY numbers count from 1 and are stored from 0: with three columns,
						// 3 becomes ordinal 2, while 4 or 0 is reported through error().
						case 103:
							{if (yystack[yys].Value.UNSIGNED > CurrentTable.Columns.Length) error("ORDER BY specifies column "+yystack[yys].Value.UNSIGNED+" but only "+CurrentTable.Columns.Length+" columns exist");
					  if (yystack[yys].Value.UNSIGNED == 0) error("Cannot refer to column zero in ORDER BY clause");
					  yyval.UNSIGNED=yystack[yys].Value.UNSIGNED-1;}
							break;
						case 104:
							{ yyval.Bool = false;}
							break;
						case 105:
							{ yyval.Bool = true;}
							break;
						// Binary operators take their function object from the operator token,
						// with the left operand first.
						case 106:
							{ yyval.Scalar = new OperationScalarNode(Generator.GetBinaryOperatorFunctionObject(yystack[yys-1].Value.Token), new ScalarNode[] {yystack[yys-2].Value.Scalar, yystack[yys].Value.Scalar});}
							break;
						case 107:
							{ yyval.Scalar = new OperationScalarNode(Generator.GetBinaryOperatorFunctionObject(yystack[yys-1].Value.Token), new ScalarNode[] {yystack[yys-2].Value.Scalar, yystack[yys].Value.Scalar});}
							break;
						case 108:
							{ yyval.Scalar = NewNot(yystack[yys].Value.Scalar);}
							break;
						case 109:
							{ yyval.Scalar = new OperationScalarNode(Generator.GetBinaryOperatorFunctionObject(yystack[yys-1].Value.Token), OperationScalarNode.Quantifiers.Unspecified, new TableNode[] {yystack[yys-2].Value.Table, yystack[yys].Value.Table}, new ScalarNode[0]);}
							break;
						// A three-table operation; the Bool four symbols back wraps it in NewNot,
						// as in rules 111 and 112.
						case 110:
							{ yyval.Scalar = new OperationScalarNode(Generator.GetBinaryOperatorFunctionObject(yystack[yys-3].Value.Token), OperationScalarNode.Quantifiers.Unspecified, new TableNode[] {yystack[yys-5].Value.Table, yystack[yys-2].Value.Table, yystack[yys].Value.Table}, new ScalarNode[0]);
                          if (yystack[yys-4].Value.Bool) yyval.Scalar = NewNot(yyval.Scalar);}
							break;
						// A list test becomes '=' with quantifier Some against a table value
						// constructor holding one single-row table per listed scalar, so the value
						// matches if it equals any listed one; the loop fills indices from the end
						// but keeps list order.
						case 111:
							{ TableNode[] tab = new TableNode[yystack[yys-1].Value.ScalarList.Count];
                          for (int i=yystack[yys-1].Value.ScalarList.Count-1;i>=0;--i)
                            tab[i] = new RowValueConstructorNode(Generator.RVCCGenerator,yystack[yys-1].Value.ScalarList[i]); 
                          yyval.Scalar = new OperationScalarNode(Generator.GetBinaryOperatorFunctionObject((yyToken)'='),OperationScalarNode.Quantifiers.Some,new TableNode[] {yystack[yys-5].Value.Table, new TableValueConstructorNode(Generator.TVCCGenerator, tab)}, new ScalarNode[0]);
                          if (yystack[yys-4].Value.Bool) yyval.Scalar = NewNot(yyval.Scalar);}
							break;
						case 112:
							{ yyval.Scalar = new OperationScalarNode(Generator.GetBinaryOperatorFunctionObject(yystack[yys-1].Value.Token), OperationScalarNode.Quantifiers.Unspecified, new TableNode[] {yystack[yys-3].Value.Table, yystack[yys].Value.Table}, new ScalarNode[0]);
                          if (yystack[yys-2].Value.Bool) yyval.Scalar = NewNot(yyval.Scalar);}
							break;
						// LIKE takes two operands, or three when a further scalar follows; rules
						// 115 and 116 wrap the same nodes in NewNot.
						case 113:
							{ yyval.Scalar = new OperationScalarNode(Generator.GetBinaryOperatorFunctionObject(Parser.yyToken.K_LIKE), new ScalarNode[] {yystack[yys-2].Value.Scalar, yystack[yys].Value.Scalar});}
							break;
						case 114:
							{ yyval.Scalar = new OperationScalarNode(Generator.GetBinaryOperatorFunctionObject(Parser.yyToken.K_LIKE), new ScalarNode[] {yystack[yys-4].Value.Scalar, yystack[yys-2].Value.Scalar, yystack[yys].Value.Scalar});}
							break;
						case 115:
							{ yyval.Scalar = NewNot(new OperationScalarNode(Generator.GetBinaryOperatorFunctionObject(Parser.yyToken.K_LIKE), new ScalarNode[] {yystack[yys-2].Value.Scalar, yystack[yys].Value.Scalar}));}
							break;
						case 116:
							{ yyval.Scalar = NewNot(new OperationScalarNode(Generator.GetBinaryOperatorFunctionObject(Parser.yyToken.K_LIKE), new ScalarNode[] {yystack[yys-4].Value.Scalar, yystack[yys-2].Value.Scalar, yystack[yys].Value.Scalar}));}
							break;
						// Rule 117 applies the unary operator to the table with quantifier All,
						// while 118 uses Some and negates the result.
						case 117:
							{ yyval.Scalar = new OperationScalarNode(Generator.GetUnaryOperatorFunctionObject(yystack[yys].Value.Token), OperationScalarNode.Quantifiers.All, new TableNode[] {yystack[yys-2].Value.Table}, new ScalarNode[0]);}
							break;
						case 118:
							{ yyval.Scalar = NewNot(new OperationScalarNode(Generator.GetUnaryOperatorFunctionObject(yystack[yys].Value.Token), OperationScalarNode.Quantifiers.Some, new TableNode[] {yystack[yys-3].Value.Table}, new ScalarNode[0]));}
							break;
						case 119:
							{ yyval.Scalar = new OperationScalarNode(Generator.GetBinaryOperatorFunctionObject(yystack[yys-2].Value.Token), yystack[yys-1].Value.Quantifier, new TableNode[] {yystack[yys-3].Value.Table, yystack[yys].Value.Table}, new ScalarNode[0]);}
							break;
						case 120:
							{ yyval.Scalar = new OperationScalarNode(Generator.GetBinaryOperatorFunctionObject(yystack[yys-1].Value.Token), OperationScalarNode.Quantifiers.Unspecified, new TableNode[] {yystack[yys].Value.Table}, new ScalarNode[0]);}
							break;
						case 121:
							{ yyval.Scalar = new OperationScalarNode(Generator.GetBinaryOperatorFunctionObject(yystack[yys-1].Value.Token), OperationScalarNode.Quantifiers.Unspecified, new TableNode[] {yystack[yys].Value.Table}, new ScalarNode[0]);}
							break;
						case 122:
							{ yyval.Scalar = new OperationScalarNode(Generator.GetBinaryOperatorFunctionObject(yystack[yys-1].Value.Token), OperationScalarNode.Quantifiers.Unspecified, new TableNode[] {yystack[yys-2].Value.Table, yystack[yys].Value.Table}, new ScalarNode[0]);}
							break;
						case 123:
							{yyval.ScalarList=yystack[yys].Value.ScalarList;}
							break;
						case 124:
							{ yyval.ScalarList = new System.Collections.Generic.List<ScalarNode>();
                          yyval.ScalarList.Add(yystack[yys].Value.Scalar); }
							break;
						case 125:
							{yyval.ScalarList = yystack[yys-2].Value.ScalarList; yyval.ScalarList.Add(yystack[yys].Value.Scalar);}
							break;
						// Rules 127 and 128 both give Some, so two rules map to one quantifier.
						case 126:
							{ yyval.Quantifier = OperationScalarNode.Quantifiers.All;}
							break;
						case 127:
							{ yyval.Quantifier = OperationScalarNode.Quantifiers.Some;}
							break;
						case 128:
							{ yyval.Quantifier = OperationScalarNode.Quantifiers.Some;}
							break;
						case 129:
							{yyval.Scalar = new OperationScalarNode(Generator.GetBinaryOperatorFunctionObject(yystack[yys-1].Value.Token), new ScalarNode[] {yystack[yys-2].Value.Scalar, yystack[yys].Value.Scalar});}
							break;
						case 130:
							{yyval.Scalar = new OperationScalarNode(Generator.GetBinaryOperatorFunctionObject(yystack[yys-1].Value.Token), new ScalarNode[] {yystack[yys-2].Value.Scalar, yystack[yys].Value.Scalar});}
							break;
						case 131:
							{yyval.Scalar = new OperationScalarNode(Generator.GetBinaryOperatorFunctionObject(yystack[yys-1].Value.Token), new ScalarNode[] {yystack[yys-2].Value.Scalar, yystack[yys].Value.Scalar});}
							break;
						case 132:
							{yyval.Scalar = new OperationScalarNode(Generator.GetBinaryOperatorFunctionObject(yystack[yys-1].Value.Token), new ScalarNode[] {yystack[yys-2].Value.Scalar, yystack[yys].Value.Scalar});}
							break;
						case 133:
							{yyval.Scalar = new OperationScalarNode(Generator.GetBinaryOperatorFunctionObject(yystack[yys-1].Value.Token), new ScalarNode[] {yystack[yys-2].Value.Scalar, yystack[yys].Value.Scalar});}
							break;
						case 134:
							{yyval.Scalar = new OperationScalarNode(Generator.GetUnaryOperatorFunctionObject(yystack[yys-1].Value.Token),new ScalarNode[] {yystack[yys].Value.Scalar});}
							break;
						case 135:
							{yyval.Scalar = new OperationScalarNode(Generator.GetUnaryOperatorFunctionObject(yystack[yys-1].Value.Token),new ScalarNode[] {yystack[yys].Value.Scalar});}
							break;
						case 136:
							{yyval.Scalar = yystack[yys].Value.Scalar;}
							break;
						case 137:
							{yyval.Scalar = yystack[yys].Value.Scalar;}
							break;
						case 138:
							{yyval.Scalar = new SubqueryResultScalarNode(yystack[yys].Value.Table);}
							break;
						case 139:
							{yyval.Scalar = yystack[yys].Value.Scalar;}
							break;
						case 140:
							{yyval.Scalar = yystack[yys-1].Value.Scalar;}
							break;
						case 141:
							{yyval.Scalar = yystack[yys].Value.Scalar;}
							break;
						// An unsigned literal is typed by an IntegralTypeInfo whose bounds both
						// equal the value, so 42 gets the range 42 to 42.
						case 142:
							{ yyval.Scalar = new ConstantScalarNode(new IntegralTypeInfo(false,yystack[yys].Value.UNSIGNED,yystack[yys].Value.UNSIGNED),yystack[yys].Value.UNSIGNED);}
							break;
						// A string literal's type has minimum and maximum length equal to the text
						// length, so 'abc' gets 3 and 3.
						case 143:
							{ yyval.Scalar = new ConstantScalarNode(new StringTypeInfo((uint)yystack[yys].Value.STRING.Length,(uint)yystack[yys].Value.STRING.Length,uint.MaxValue,false,false,false),yystack[yys].Value.STRING);}
							break;
						// Variables are resolved through Generator like tables, and an unknown
						// name throws UndeclaredVariableException.
						case 144:
							{ IVariable	v=Generator.GetVariableObject(yystack[yys].Value.ID);
                          if (v==null) throw new UndeclaredVariableException(yystack[yys].Value.ID);
                          yyval.Scalar = new VariableScalarNode(v);}
							break;
						case 145:
							{ yyval.Scalar = new ConstantScalarNode(new BoolTypeInfo(false),true);}
							break;
						case 146:
							{ yyval.Scalar = new ConstantScalarNode(new BoolTypeInfo(false),false);}
							break;
						case 147:
							{ yyval.Scalar = new ConstantScalarNode(NullTypeInfo.Universe,null);}
							break;
						// Rules 148 to 151 collect scalars in pairs with the later symbol added
						// first: 150 starts the list with the third symbol then the first, 151
						// appends the fifth then the third, and 148 adds its two trailing items
						// the same way.
						case 148:
							{yystack[yys-2].Value.ScalarList.Add(yystack[yys-1].Value.Scalar); yystack[yys-2].Value.ScalarList.Add(yystack[yys-3].Value.Scalar);
                           yyval.Scalar = new OperationScalarNode(Generator.GetUnaryOperatorFunctionObject(yystack[yys-4].Value.Token),yystack[yys-2].Value.ScalarList);}
							break;
						case 149:
							{yystack[yys-2].Value.ScalarList.Add(yystack[yys-1].Value.Scalar);
                         yyval.Scalar = new OperationScalarNode(Generator.GetUnaryOperatorFunctionObject(yystack[yys-3].Value.Token),yystack[yys-2].Value.ScalarList);}
							break;
						case 150:
							{yyval.ScalarList = new System.Collections.Generic.List<ScalarNode>();
                                   yyval.ScalarList.Add(yystack[yys].Value.Scalar); yyval.ScalarList.Add(yystack[yys-2].Value.Scalar);}
							break;
						case 151:
							{ yyval.ScalarList = yystack[yys-4].Value.ScalarList;
                                   yyval.ScalarList.Add(yystack[yys].Value.Scalar); yyval.ScalarList.Add(yystack[yys-2].Value.Scalar);}
							break;
						case 152:
							{yyval.Scalar = yystack[yys].Value.Scalar;}
							break;
						case 153:
							{ yyval.Scalar = new ConstantScalarNode(NullTypeInfo.Universe,null);}
							break;
						case 154:
							{ yyval.Scalar = yystack[yys].Value.Scalar;}
							break;
						// Lets DisambiguateOpenParen decide, under the arithmetic context, how the
						// open parenthesis is read.
						case 155:
							{ DisambiguateOpenParen(LexContext.Arithmetic);}
							break;
						// Looks up the function, pushes the lookahead back to the lexer and sets
						// yyinject; after the switch, the normal goto is skipped and the pop loop
						// shifts yygtoken from the state left after popping this rule's symbols,
						// with FuncInfo as its stacked value, so later rules parse the arguments
						// in the chosen form.
						case 156:
							{ CalleeInfo info = Generator.GetFunctionObject(yystack[yys].Value.ID);
                          if (info==null) throw new UndeclaredFunctionException(yystack[yys].Value.ID);
					  if (yychar!=yyToken.YYEMPTY) {lexunget();yychar=yyToken.YYEMPTY;}
                          yyval.FuncInfo=info;
                          // the function name is replaced by a token telling the grammar how its arguments are parsed
                          switch (info.SpecialParsing) {
                          case CalleeInfo.SpecialParsings.Normal:	yygtoken = yyToken.FUNC_NORMAL; yyerrstate=0; yyval.FuncInfo=info; yyinject=true; break;
                          case CalleeInfo.SpecialParsings.OptionalQuantifier:	yygtoken = yyToken.FUNC_OPT_QUANTIFIER; yyerrstate=0; yyval.FuncInfo=info; yyinject=true; break;
                          case CalleeInfo.SpecialParsings.Star:	yygtoken = yyToken.FUNC_STAR; yyerrstate=0; yyval.FuncInfo=info; yyinject=true; break;
                          case CalleeInfo.SpecialParsings.QualifiedStar:	yygtoken = yyToken.FUNC_QSTAR; yyerrstate=0; yyval.FuncInfo=info; yyinject=true; break;
                          // Functions parsed by custom code or as operators cannot be called by
                          // name here, so both kinds throw.
                          case CalleeInfo.SpecialParsings.CustomParse:
                          case CalleeInfo.SpecialParsings.Operator:	throw new Exception ("Invalid SpecialParsings value for function");
                          } }
							break;
						// An absent optional scalar is stored as null.
						case 157:
							{ yyval.Scalar = null; }
							break;
						case 158:
							{ yyval.Scalar = new OperationScalarNode(yystack[yys-2].Value.FuncInfo, new ScalarNode[0]);}
							break;
						case 159:
							{ yyval.Scalar = new OperationScalarNode(yystack[yys-3].Value.FuncInfo,yystack[yys-1].Value.ScalarList);}
							break;
						case 160:
							{ yyval.Scalar = new OperationScalarNode(yystack[yys-4].Value.FuncInfo, yystack[yys-2].Value.Quantifier, new TableNode[0], yystack[yys-1].Value.ScalarList);}
							break;
						case 161:
							{  yyval.Scalar = new OperationScalarNode(yystack[yys-4].Value.FuncInfo, yystack[yys-2].Value.Quantifier, new TableNode[0], yystack[yys-1].Value.ScalarList);}
							break;
						// Forms 162 and 163 pass the current scope as the function's table
						// argument, the first with no scalars.
						case 162:
							{ yyval.Scalar = new OperationScalarNode(yystack[yys-3].Value.FuncInfo, OperationScalarNode.Quantifiers.Unspecified, new TableNode[] {CurrentScope}, new ScalarNode[0]);}
							break;
						case 163:
							{ yyval.Scalar = new OperationScalarNode(yystack[yys-5].Value.FuncInfo, OperationScalarNode.Quantifiers.Unspecified, new TableNode[] {CurrentScope}, yystack[yys-1].Value.ScalarList);}
							break;
						case 164:
							{ yyval.Scalar = new OperationScalarNode(yystack[yys-3].Value.FuncInfo, yystack[yys-1].Value.ScalarList);}
							break;
						case 165:
							{ yyval.Scalar = new OperationScalarNode(yystack[yys-4].Value.FuncInfo, yystack[yys-2].Value.Quantifier, new TableNode[] {yystack[yys-1].Value.Table}, new ScalarNode[0]);}
							break;
						case 166:
							{ yyval.Scalar = new OperationScalarNode(yystack[yys-6].Value.FuncInfo, yystack[yys-4].Value.Quantifier, new TableNode[] {yystack[yys-3].Value.Table}, yystack[yys-1].Value.ScalarList);}
							break;
						case 167:
							{ yyval.Scalar = new OperationScalarNode(yystack[yys-4].Value.FuncInfo, yystack[yys-2].Value.Quantifier, new TableNode[0], yystack[yys-1].Value.ScalarList);}
							break;
						case 168:
							{yyval.Scalar = yystack[yys].Value.Scalar;}
							break;
						case 169:
							{ yyval.Table = CurrentScope;}
							break;
						case 170:
							{ yyval.Table = CurrentScope.LookupTableReference(yystack[yys-2].Value.ID);}
							break;
						// Keyword-named functions are found by turning the keyword token back into
						// an ID; 172 and 175 also pass a keyword token's code as an unsigned
						// constant argument.
						case 171:
							{ yyval.Scalar=new OperationScalarNode(Generator.GetFunctionObject(KwdToID(yystack[yys-5].Value.Token)),new ScalarNode[] {yystack[yys-3].Value.Scalar,yystack[yys-1].Value.Scalar});}
							break;
						case 172:
							{ yyval.Scalar=new OperationScalarNode(Generator.GetFunctionObject(KwdToID(yystack[yys-5].Value.Token)),new ScalarNode[] {new ConstantScalarNode(new IntegralTypeInfo(false,(uint)yystack[yys-3].Value.Token,(uint)yystack[yys-3].Value.Token),(uint)yystack[yys-3].Value.Token),yystack[yys-1].Value.Scalar});}
							break;
						case 173:
							{ yyval.Scalar=new OperationScalarNode(Generator.GetFunctionObject(KwdToID(yystack[yys-7].Value.Token)),new ScalarNode[] {yystack[yys-5].Value.Scalar,yystack[yys-3].Value.Scalar,yystack[yys-1].Value.Scalar});}
							break;
						case 174:
							{ yyval.Scalar=new OperationScalarNode(Generator.GetFunctionObject(KwdToID(yystack[yys-5].Value.Token)),new ScalarNode[] {yystack[yys-3].Value.Scalar,yystack[yys-1].Value.Scalar});}
							break;
						case 175:
							{ yyval.Scalar=new OperationScalarNode(Generator.GetFunctionObject(KwdToID(yystack[yys-6].Value.Token)),new ScalarNode[] {new ConstantScalarNode(new IntegralTypeInfo(false,(uint)yystack[yys-4].Value.Token,(uint)yystack[yys-4].Value.Token),(uint)yystack[yys-4].Value.Token),yystack[yys-3].Value.Scalar,yystack[yys-1].Value.Scalar});}
							break;
						// Rules 176 to 178 fill in arguments the input leaves out with constants:
						// a one-character space string and, in 177 and 178, a fixed unsigned value
						// in the place rule 175 gives to a token code.
						case 176:
							{yyval.Scalar=new OperationScalarNode(Generator.GetFunctionObject(KwdToID(yystack[yys-5].Value.Token)),new ScalarNode[] {new ConstantScalarNode(new IntegralTypeInfo(false,(uint)yystack[yys-3].Value.Token,(uint)yystack[yys-3].Value.Token),(uint)yystack[yys-3].Value.Token),new ConstantScalarNode(new StringTypeInfo(1u,1u,0u,false,false,false)," "),yystack[yys-1].Value.Scalar});}
							break;
						case 177:
							{yyval.Scalar=new OperationScalarNode(Generator.GetFunctionObject(KwdToID(yystack[yys-5].Value.Token)),new ScalarNode[] {new ConstantScalarNode(new IntegralTypeInfo(false,450u,450u),450u),yystack[yys-3].Value.Scalar,yystack[yys-1].Value.Scalar});}
							break;
						case 178:
							{yyval.Scalar=new OperationScalarNode(Generator.GetFunctionObject(KwdToID(yystack[yys-3].Value.Token)),new ScalarNode[] {new ConstantScalarNode(new IntegralTypeInfo(false,450u,450u),450u),new ConstantScalarNode(new StringTypeInfo(1u,1u,0u,false,false,false)," "),yystack[yys-1].Value.Scalar});}
							break;
						// Rules 179, 180 and 182 call a keyword function with no arguments; 181
						// and 183 give a null scalar.
						case 179:
							{yyval.Scalar=new OperationScalarNode(Generator.GetFunctionObject(KwdToID(yystack[yys].Value.Token)),new ScalarNode[0]);}
							break;
						case 180:
							{yyval.Scalar=new OperationScalarNode(Generator.GetFunctionObject(KwdToID(yystack[yys].Value.Token)),new ScalarNode[0]);}
							break;
						case 181:
							{yyval.Scalar = null;}
							break;
						case 182:
							{yyval.Scalar=new OperationScalarNode(Generator.GetFunctionObject(KwdToID(yystack[yys].Value.Token)),new ScalarNode[0]);}
							break;
						case 183:
							{yyval.Scalar = null;}
							break;
						// A cast pairs the operand scalar with the type built by rule 203 or 205.
						case 184:
							{ yyval.Scalar = new CastScalarNode(yystack[yys-3].Value.Scalar,yystack[yys-1].Value.ScalarType);}
							break;
						case 185:
							{yyval.Bool=false;}
							break;
						case 186:
							{yyval.Bool=true;}
							break;
						case 187:
							{yyval.Bool=false;}
							break;
						case 188:
							{yyval.Bool=true;}
							break;
						// Optional parts yield null or false when absent; rule 193 yields an empty
						// list rather than null, so IDList values carry the two cases as distinct
						// values.
						case 189:
							{yyval.ID=null;}
							break;
						case 190:
							{yyval.ID=yystack[yys].Value.ID;}
							break;
						case 191:
							{yyval.IDList=null;}
							break;
						case 192:
							{yyval.IDList=yystack[yys].Value.IDList;}
							break;
						case 193:
							{yyval.IDList=new System.Collections.Generic.List<string>();}
							break;
						case 194:
							{yyval.IDList=yystack[yys].Value.IDList;}
							break;
						case 195:
							{yyval.JoinOperation = JoinedTableNode.Operations.Inner;}
							break;
						case 196:
							{yyval.JoinOperation = yystack[yys].Value.JoinOperation;}
							break;
						case 197:
							{yyval.Bool=false;}
							break;
						case 198:
							{yyval.Quantifier=OperationScalarNode.Quantifiers.Unspecified;}
							break;
						case 199:
							{yyval.IDList = null;}
							break;
						case 200:
							{yyval.IDList = yystack[yys].Value.IDList;}
							break;
						// TOP modifiers set flags on the query that rule 51 created.
						case 201:
							{CurrentQuery.TopPercent=true;}
							break;
						case 202:
							{CurrentQuery.TopWithTies=true;}
							break;
						// Parse_Type_Token gets true for the form with a symbol after the type
						// name and false for a bare name.
						case 203:
							{ yyval.ScalarType = Parse_Type_Token(yystack[yys-1].Value.ID,true);}
							break;
						case 204:
							{ yyval.ScalarType = yystack[yys].Value.ScalarType;}
							break;
						case 205:
							{ yyval.ScalarType = Parse_Type_Token(yystack[yys].Value.ID,false);}
							break;
						case 206:
							{ yyval.ScalarType = yystack[yys].Value.ScalarType;}
							break;
						// Rule 0 accepts and returns 0; rule 1 turns into a syntax error handled
						// below.
						case 0:
							return 0;
						case 1:
							yysyntaxerror = true;
							break;
						}
						// An injected token bypasses the goto; the pop loop finds the state that
						// shifts it.
						if (yyinject) break;
						if (!yysyntaxerror) {
							// stack the goto state of the reduced rule
							yystate = yygotostate(yystack[yysi].State, yyn);
							yypush = true;
							break;
						}
					}

					// syntax error
					if (yyerrflag==3) {
						// The error token was just shifted and the lookahead still fails, so it is
						// dropped and the same state tried with the next token; a lookahead coded
						// 0 ends the parse with 1.
						if ((int) yychar == 0) return 1;
						YYPD_discard(yychar);
						yychar=yyToken.YYEMPTY;
						continue;
					}
					// An error while yyerrflag is 1 or 2 restarts recovery silently, without
					// counting or reporting.
					if (yyerrflag!=0) break;
					int yyerrnext;
					// If the current state can shift the error token itself, the error is caught
					// there without being counted or reported.
					if (yystate<yydefbase && yyfindshift(yystate, yyerrtoken, out yyerrnext)) {
						yystate = yyerrnext;
						YYPD_catch();
						yypush = true;
						break;
					}
					// Counts and reports the error; if YYSERROR leaves yychar unchanged, recovery
					// starts, but if it replaced the lookahead, the count is undone and the new
					// token is tried in the same state.
					yynerrs++;
					yyn = (int) yychar;
					YYSERROR("Syntax error");
					if (yyn == (int) yychar) break;
					yynerrs--;
					YYPD_char((yyToken) yyn, yychar);
				}
				if (yypush) continue;

				// A syntax error starts recovery with flag 3 and searches for the error token,
				// while an injected token keeps the current flag and its own yygtoken.
				if (!yyinject) {
					yyerrflag = 3;
					yygtoken = yyToken.YYtERROR;
					YYPD_estart();
				}

				// pop states until one of them can shift yygtoken
				bool yyfound = false;
				// Checks each state from the top down, popping one per failure; states at or above
				// yydefbase have no shift actions and are passed over, and entry 0 is never
				// checked.
				do {
					yystate = yystack[yysi].State;
					YYPD_elook(yystate, yygtoken);
					int yyrecnext;
					if (yystate!=yyerrstate && yystate<yydefbase && yyfindshift(yystate, (int) yygtoken, out yyrecnext)) {
						yystate = yyrecnext;
						// Only an error-token shift is remembered, so that state cannot catch the
						// error token again before a real token is shifted.
						if (yygtoken==yyToken.YYtERROR) yyerrstate = yystate;
						YYPD_efound();
						yyfound = true;
						break;
					}
					yysi--;
				} while (yysi > 0);
				// The outer loop then pushes yystate with the current yyval above the state that
				// shifted.
				if (yyfound) continue;
				// The stack is exhausted: a failed injection is reported by message, while a
				// failed recovery just returns 1.
				if (yygtoken!=yyToken.YYtERROR) yyerror("No state found for YYPOP");
				return 1;
			}
		}

		/// <summary>
		/// Finds the shift for token in state: true with the target in next, or false with next
		/// left as state; yyatptr gives where the state's token entries start in yyatok, and
		/// yyaaptr where its targets start in yyaact.
		/// </summary>
		private bool yyfindshift(int state, int token, out int next) {
			int first = yyatptr[state];
			next = state;
			if (first < 0) return false;
			int p = first;
			// Token entries are kept in descending order, so the scan stops at the first entry not
			// greater than token, with p one past it.
			while (token < yyatok[p++]) { }
			// Bit 15 is masked off the stored entry before the exact comparison, so only its low
			// 15 bits must equal token.
			if (token != (yyatok[p-1] & 0x7FFF)) return false;
			// The matched entry's offset in the token run picks the target: if first is 10 and the
			// match is yyatok[12], p is 13 and next is yyaact[yyaaptr[state] + 2].
			next = yyaact[yyaaptr[state] + p - first - 1];
			return true;
		}

		/// <summary>
		/// Gives the state reached after reducing rule from state; yypgo holds the rule's base in
		/// yygo, the states to match lie above it in descending order, their targets lie below it
		/// in mirror order, and the base holds the default target.
		/// </summary>
		private int yygotostate(int state, int rule) {
			int first = yypgo[rule];
			int p = first;
			// Scans from first + 1 to the first stored state not greater than state.
			while (state < yygo[++p]) { }
			// An exact match at p takes the target mirrored around first (first 100 and a match at
			// 103 give yygo[97]), otherwise the default at yygo[first]; entries are stored
			// complemented, hence the ~.
			return ~(state == yygo[p] ? yygo[first + first - p] : yygo[first]);
		}
	}
}
