/*
 * Supplies the edit logic for a service configuration record and adjusts the record's table
 * definition before the base EditLogic receives it. The public constructor builds a
 * CustomizeEditTbl, which reads the services on the local machine. That helper puts OnLoadNew
 * defaults for Code and Desc ahead of the table's own init list. It also swaps the layout node
 * labelled CustomFieldPlaceholderLabel for a Service Name column. The private constructor passes
 * the customized Tbl and init lists to the base and keeps the helper. Only one record can be
 * edited at a time.
 */
using System;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Database;
using System.Collections.Generic;
using Dalsavik.Libraries.XAF.Database;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Controls {
    public class ServiceConfigurationEditLogic : EditLogic {
        [CultureInfoDependent]
        readonly private CustomizeEditTbl CustomizedEditTbl;
        /// <summary>
        /// C# cannot run statements before a base call. This constructor therefore builds the
        /// CustomizeEditTbl inline and chains to the private one, which passes that same instance's
        /// CustomizedTbl and ModifiedInitLists to the base and stores it.
        /// </summary>
        public ServiceConfigurationEditLogic(IEditUI control, XAFClient db, Tbl tbl, Settings.Container settingsContainer, EdtMode initialEditMode, object[][] initRowIDs, bool[] subsequentModeRestrictions, List<TblActionNode>[] initLists)
            : this(control, db, settingsContainer, initialEditMode, initRowIDs, subsequentModeRestrictions, new CustomizeEditTbl(db, tbl, initialEditMode, initRowIDs, initLists)) {
        }
        private ServiceConfigurationEditLogic(IEditUI control, XAFClient db, Settings.Container settingsContainer, EdtMode initialEditMode, object[][] initRowIDs, bool[] subsequentModeRestrictions, CustomizeEditTbl customEditTbl)
            : base(control, db, customEditTbl.CustomizedTbl, settingsContainer, initialEditMode, initRowIDs, subsequentModeRestrictions, customEditTbl.ModifiedInitLists) {
            CustomizedEditTbl = customEditTbl;
        }

        public override object[] GetEditRowIDs() {
            return GetFullRowIDs();
        }

        /// <summary>
        /// Marks the layout node to be replaced. TraverseLayoutNodesAndReplace compares each node's
        /// Label against this key.
        /// </summary>
        public static readonly Key CustomFieldPlaceholderLabel = GeneralKeyBuilder.T("Custom Fields Placeholder");

        /// <summary>
        /// Builds a copy of the table layout and the init list for the service configuration
        /// editor, with the service name (Code) and description pre-filled from the services
        /// found on this computer.
        /// </summary>
        private class CustomizeEditTbl {
            /// <summary>
            /// Depth-first search through the column tree. In each array it visits, it replaces the
            /// first node whose label matches and stops scanning that array; otherwise it descends
            /// into container nodes that have Columns. If a match is found in a nested array, the
            /// parent loop keeps going. The array is changed in place, and the only caller passes a
            /// cloned layout. If nothing matches, the layout is left unchanged.
            /// </summary>
            private void TraverseLayoutNodesAndReplace(TblLayoutNode[] columnArray, TblLayoutNode newNode) {
                for (int i = 0; i < columnArray.Length; i++) {
                    TblLayoutNode c = columnArray[i];
                    if (c.Label == CustomFieldPlaceholderLabel) {
                        columnArray[i] = newNode;
                        break;
                    }
                    if (c is TblContainerNode && ((TblContainerNode)c).Columns != null) {
                        TraverseLayoutNodesAndReplace(((TblContainerNode)c).Columns.ColumnArray, newNode);
                    }
                }
            }

            public readonly List<TblActionNode>[] ModifiedInitLists;

            public readonly Tbl CustomizedTbl;

            [CultureInfoDependent]
            public CustomizeEditTbl(XAFClient xdb, Tbl tbl, EdtMode mode, object[][] rowIDs, List<TblActionNode>[] initLists) {
                // Exactly one row ID set is accepted; zero or several throw.
                if (rowIDs.Length != 1)
                    throw new GeneralException(GeneralKeyBuilder.T("Only one ServiceConfiguration can be edited at a time"));

                // Only the first init list is kept. It is copied, so adding to it leaves the
                // caller's list untouched. A null array or a null first entry gives an empty list.
                ModifiedInitLists = new List<TblActionNode>[1] { initLists == null || initLists[0] == null ? new List<TblActionNode>() : new List<TblActionNode>(initLists[0]) };

                // Connect to the service and get defaults
                string serviceName = null;
                string displayName = null;
                string description = null;
                bool serviceExists = false;
                // Opens a session to the service controller schema on this machine, named by
                // MachineName. The next step reads every ServiceController row with no filter.
                DBClient.Connection connection = new DBClient.Connection(new ServiceSession.Connection(System.Environment.MachineName), dsServiceController.Schema);
                XAFClient serviceClient = new XAFClient(connection, new ServiceSession(connection.ConnectionInformation, connection.ConnectionInformation.CreateServer()));
                using (dsServiceController db = new dsServiceController(serviceClient)) {
                    db.DB.ViewOnlyRows(db, dsServiceController.Schema.T.ServiceController, null, null, null);
                    dsServiceController.ServiceControllerDataTable serviceTable = (dsServiceController.ServiceControllerDataTable)dsServiceController.Schema.T.ServiceController.GetDataTable(db);
                    // The row count decides the defaults. With 0 rows, Code gets the service
                    // prefix and Desc stays null. With 1 row, the name and description come from
                    // that row. With 2 or more, both stay null and serviceExists is set, which
                    // later keeps Service Name editable.
                    switch (serviceTable.Rows.Count) {
                    case 0:
                        serviceName = GeneralKeyBuilder.I(ServiceSession.MBServicePrefix); // can't use K() here because it breaks LanguageLookup application.
                        break;
                    case 1:
                        System.Data.DataRow serviceRow = serviceTable.Rows[0];
                        // Each column value is converted to a string through the schema field's
                        // effective type instead of being cast directly.
                        serviceName = (string)((TypedObject)dsServiceController.Schema.T.ServiceController.F.ServiceName).EffectiveType.GenericAsNativeType(serviceTable.F.ServiceName[serviceRow], typeof(string));
                        displayName = (string)((TypedObject)dsServiceController.Schema.T.ServiceController.F.DisplayName).EffectiveType.GenericAsNativeType(serviceTable.F.DisplayName[serviceRow], typeof(string));
                        description = (string)((TypedObject)dsServiceController.Schema.T.ServiceController.F.Description).EffectiveType.GenericAsNativeType(serviceTable.F.Description[serviceRow], typeof(string));
                        break;
                    default:
                        serviceExists = true; // Service 'MB' in more than one place; the name is left editable
                        break;
                    }
                }
                // The service is named by the configuration's Code (the schema keeps no display name).
                // These OnLoadNew entries are added before the table's own init list, so they come
                // first in ModifiedInitLists. They only fill new records.
                ModifiedInitLists[0].Add(Init.OnLoadNew(new PathTarget(dsMB.Path.T.ServiceConfiguration.F.Code), new ConstantValue(serviceName)));
                ModifiedInitLists[0].Add(Init.OnLoadNew(new PathTarget(dsMB.Path.T.ServiceConfiguration.F.Desc), new ConstantValue(description)));
                ModifiedInitLists[0].AddRange(tbl.InitList.ToArray());

                // Goal: Modify the Service Name to be read-only
                TblLayoutNodeArray updatedSnCol = (TblLayoutNodeArray)tbl.Columns.Clone();
                // With 0 or 1 services found, serviceExists is false, so Service Name is
                // AllReadonly; with several it is Normal. The column is bound to Code, the same
                // field the OnLoadNew default fills.
                TblColumnNode modifiedTb = TblColumnNode.New(KB.K("Service Name"), dsMB.Path.T.ServiceConfiguration.F.Code, !serviceExists ? ECol.AllReadonly : ECol.Normal);
                
                // Only the clone is altered. The new Tbl keeps the original schema,
                // identification, attributes and init list, while the added defaults reach the
                // base separately through ModifiedInitLists.
                TraverseLayoutNodesAndReplace(updatedSnCol.ColumnArray, modifiedTb);
                CustomizedTbl = new Tbl(tbl.Schema, tbl.Identification, tbl.Attributes, updatedSnCol, tbl.InitList);
            }
        }
    }
}
