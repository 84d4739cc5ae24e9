/*
 * Builds the browser tables for work order templates (tasks) and for work order assignments.
 * TaskBrowserTbl gathers a list of composite views and wraps them in a CompositeTbl over
 * WorkOrderTemplate, with list columns, a report and a tree keyed on the containing template.
 * WorkOrderAssignmentAllBrowsetteTbl returns a DelayedCreateTbl whose delegate builds a
 * CompositeTbl over WorkOrderAssignmentAll. That table has two views: one for rows holding an
 * assignment and one for rows whose assignment ID is null. Its flag picks which referenced record
 * the second view edits.
 */
using System.Collections.Generic;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using static Dalsavik.TelvaLix.Database.dsMB;

namespace Dalsavik.TelvaLix.Controls {
    /// <summary>
    /// Handlers used to manage types of WorkOrder
    /// </summary>
    public partial class TIWorkOrder : TIGeneralMB3 {
        /// <summary>
        /// The two flags only add views to the list; the template edit view and the specialization
        /// view are always present, and the views reach the CompositeTbl in the order they are
        /// added.
        /// </summary>
        private static Tbl TaskBrowserTbl(bool includeMakeWO, bool includeDefaultViews) {
            var al = new List<CompositeView>();

            al.Add(new CompositeView(WorkOrderTemplateEditTbl, Path.T.WorkOrderTemplate.F.Id));
            // Offers a New verb for a specialization, seeding the new record's
            // ContainingWorkOrderTemplateID from the selected template's Id, so the result sits
            // under that template in the tree.
            al.Add(CompositeView.ExtraNewVerb(WorkOrderTemplateSpecializationEditTbl, NoNewMode, CompositeView.ContextualInit(0, Path.T.WorkOrderTemplate.F.Id, Path.T.WorkOrderTemplate.F.ContainingWorkOrderTemplateID),
                CompositeView.EditorAccess(false /* AddNew, SearchOrAdd: modes this framework does not have */)));
            if (includeMakeWO) {
                // Adds a New verb that opens the work-order-from-template editor under the
                // WorkOrderFromTask identification, placing the selected template's Id into that
                // editor's template control.
                al.Add(CompositeView.ExtraNewVerb(WorkOrderFromTemplateEditLogic.WorkOrderFromTemplateTbl, CompositeView.IdentificationOverride(TId.WorkOrderFromTask), NoNewMode,
                    CompositeView.ContextualInit(0, new CompositeView.Init(new ControlTarget(WorkOrderFromTemplateEditLogic.TemplateControlId), Path.T.WorkOrderTemplate.F.Id))));
            }

            if (includeDefaultViews) {
                // One key is shared by all six default-edit views below so that they are grouped
                // together as defaults for task resources.
                var editDefaultsGroupKey = TId.TaskResource.Compose(Tbl.TblIdentification.TablePhrase_DefaultsFor);
                al.Add(CompositeView.AdditionalEditDefault(TIGeneralMB3.FindDelayedEditTbl(Schema.T.DemandItemTemplate), CompositeView.AdditionalEditDefaultsGroupKey(editDefaultsGroupKey)));
                al.Add(CompositeView.AdditionalEditDefault(TIGeneralMB3.FindDelayedEditTbl(Schema.T.DemandLaborInsideTemplate), CompositeView.AdditionalEditDefaultsGroupKey(editDefaultsGroupKey)));
                al.Add(CompositeView.AdditionalEditDefault(TIGeneralMB3.FindDelayedEditTbl(Schema.T.DemandLaborOutsideTemplate), CompositeView.AdditionalEditDefaultsGroupKey(editDefaultsGroupKey)));
                al.Add(CompositeView.AdditionalEditDefault(TIGeneralMB3.FindDelayedEditTbl(Schema.T.DemandOtherWorkInsideTemplate), CompositeView.AdditionalEditDefaultsGroupKey(editDefaultsGroupKey)));
                al.Add(CompositeView.AdditionalEditDefault(TIGeneralMB3.FindDelayedEditTbl(Schema.T.DemandOtherWorkOutsideTemplate), CompositeView.AdditionalEditDefaultsGroupKey(editDefaultsGroupKey)));
                al.Add(CompositeView.AdditionalEditDefault(TIGeneralMB3.FindDelayedEditTbl(Schema.T.DemandMiscellaneousWorkOrderCostTemplate), CompositeView.AdditionalEditDefaultsGroupKey(editDefaultsGroupKey)));
            }

            // Tree structure comes from ContainingWorkOrderTemplateID, resolved through
            // WorkOrderTemplateWithContainers by mapping its base template ID to its template ID.
            var t = new CompositeTbl(Schema.T.WorkOrderTemplate, TId.Task,
                new Tbl.IAttr[] {
                    xyzzy.SchedulingGroup,
                    new BTbl(
                            BTbl.ListColumn(Path.T.WorkOrderTemplate.F.Code),
                            BTbl.ListColumn(Path.T.WorkOrderTemplate.F.Desc)
                            ),
                    TIReports.NewRemotePTbl(new DelayedCreateTbl(delegate () { return TIReports.WorkOrderTemplateReport; })),
                    new FilteredTreeStructuredTbl(Path.T.WorkOrderTemplate.F.ContainingWorkOrderTemplateID, Schema.T.WorkOrderTemplateWithContainers, Schema.T.WorkOrderTemplateWithContainers.F.BaseWorkOrderTemplateID, Schema.T.WorkOrderTemplateWithContainers.F.WorkOrderTemplateID, 4, uint.MaxValue, false, true)
                },
                null,
                al.ToArray());
            return t;
        }

        /// <summary>
        /// The delegate runs only when the table is actually created, so the edit tables and key
        /// lookups below are deferred until then.
        /// </summary>
        private static DelayedCreateTbl WorkOrderAssignmentAllBrowsetteTbl(bool fixedWorkOrder) {
            return new DelayedCreateTbl(delegate {
                var cl = new List<BTbl.ICtorArg> {
                    BTbl.ListColumn(Path.T.WorkOrderAssignmentAll.F.WorkOrderID.F.Number),
                    BTbl.ListColumn(Path.T.WorkOrderAssignmentAll.F.WorkOrderID.F.CurrentWorkOrderStateHistoryID.F.WorkOrderStateID.F.Code),
                    BTbl.ListColumn(Path.T.WorkOrderAssignmentAll.F.WorkOrderID.F.Subject),
                    BTbl.ListColumn(Path.T.WorkOrderAssignmentAll.F.WorkOrderAssigneeID.F.ContactID.F.Code)
                };
                // defarg is the path for the record that the second view opens. With
                // fixedWorkOrder true it is the assignee; with false it is the work order. For
                // example, a browsette inside a single work order lists and edits assignees rather
                // than that same work order.
                DBI_Path defarg;
                if (fixedWorkOrder)
                    defarg = Path.T.WorkOrderAssignmentAll.F.WorkOrderAssigneeID;
                else
                    defarg = Path.T.WorkOrderAssignmentAll.F.WorkOrderID;

                // These captions are built once and shared by both views, so every row offers the
                // same pair of view verbs whichever view recognizes it.
                var enviewWOId = KB.K("View Work Order");
                var defviewWOId = KB.K("View the assigned Work Order");
                var enviewWOAId = KB.K("View Assignee");
                var defviewWOAId = KB.K("View the Work Order Assignee");

                // The first view handles real assignment rows, and PathAlias maps the
                // WorkOrderAssignmentAll paths onto WorkOrderAssignment paths for its editor. The
                // second view recognizes only rows whose WorkOrderAssignmentID is null. It finds
                // its edit table through the table that constrains defarg's referenced column and
                // turns off editor default access.
                var dt = new CompositeTbl(Schema.T.WorkOrderAssignmentAll, TId.WorkOrderAssignment,
                    new Tbl.IAttr[] {
                        xyzzy.WorkOrdersGroup,
                        new BTbl(cl.ToArray())
                    },
                    null,
                    new CompositeView(
                        WorkOrderAssignmentEditTbl(fixedWorkOrder),
                        Path.T.WorkOrderAssignmentAll.F.WorkOrderAssignmentID,
                        CompositeView.RecognizeByValidEditLinkage(),
                        CompositeView.PathAlias(Path.T.WorkOrderAssignmentAll.F.WorkOrderAssigneeID, Path.T.WorkOrderAssignment.F.WorkOrderAssigneeID),
                        CompositeView.PathAlias(Path.T.WorkOrderAssignmentAll.F.WorkOrderID, Path.T.WorkOrderAssignment.F.WorkOrderID),
                        CompositeView.AdditionalViewVerb(enviewWOId, defviewWOId, null, Path.T.WorkOrderAssignmentAll.F.WorkOrderID),
                        CompositeView.AdditionalViewVerb(enviewWOAId, defviewWOAId, null, Path.T.WorkOrderAssignmentAll.F.WorkOrderAssigneeID)
                    ),
                    new CompositeView(
                        FindDelayedEditTbl(((DBI_Value)defarg.ReferencedColumn).ConstrainedBy.Table),
                        defarg,
                        CompositeView.AddRecognitionCondition(new SqlExpression(Path.T.WorkOrderAssignmentAll.F.WorkOrderAssignmentID).IsNull()),
                        CompositeView.EditorDefaultAccess(false),
                        CompositeView.AdditionalViewVerb(enviewWOId, defviewWOId, null, Path.T.WorkOrderAssignmentAll.F.WorkOrderID),
                        CompositeView.AdditionalViewVerb(enviewWOAId, defviewWOAId, null, Path.T.WorkOrderAssignmentAll.F.WorkOrderAssigneeID)
                        )
                    );
                // Returned only from inside the delegate; the method itself hands back the unbuilt
                // DelayedCreateTbl.
                return dt;
            });
        }
    }
}
