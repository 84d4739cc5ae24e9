/*
 * Hands out link path objects for unit reports, service contracts, meter readings, meter tree
 * views and vendor categories, and builds label keys in the "dsMBLabel" context. Each accessor
 * property creates its link object from BasePath on first read and keeps it in a backing field, so
 * later reads return the same object. LabelKeyBuilder is a singleton: callers go through the
 * static K method, which passes the text to the shared instance's BuildKey.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.Sql;

//LAccessorBase path classes for dsMB

namespace Dalsavik.TelvaLix.Database {
    public partial class dsMB : XAFDataSet {

        //Path classes defining linkages and optionally including base tables for dsMB
        public partial class PathClass {
            //Definitions of the LAccessor, used to access the top LinkedTo path class and base tables
            public partial class LAccessor : LAccessorBase {
                /// <summary>
                /// The link is created only when the backing field is still null, so every later
                /// read reuses the first object built from BasePath rather than building a new
                /// path.
                /// </summary>
                public LinkToUnitReport UnitReport {
                    get {
                        if (_UnitReport == null) {
                            _UnitReport = new LinkToUnitReport(BasePath);
                        }
                        return _UnitReport;
                    }
                }
                /// <summary>
                /// The remaining properties follow the same pattern, each caching its own link type
                /// in its own field; changing BasePath after a first read leaves an already cached
                /// link as it was.
                /// </summary>
                public LinkToUnitServiceContract UnitServiceContract {
                    get {
                        if (_UnitServiceContract == null) {
                            _UnitServiceContract = new LinkToUnitServiceContract(BasePath);
                        }
                        return _UnitServiceContract;
                    }
                }
                public LinkToServiceContract ServiceContract {
                    get {
                        if (_ServiceContract == null) {
                            _ServiceContract = new LinkToServiceContract(BasePath);
                        }
                        return _ServiceContract;
                    }
                }
                public LinkToMeterReading MeterReading {
                    get {
                        if (_MeterReading == null) {
                            _MeterReading = new LinkToMeterReading(BasePath);
                        }
                        return _MeterReading;
                    }
                }
                public LinkToMeterAndReadingVariants MeterAndReadingVariants {
                    get {
                        if (_MeterAndReadingVariants == null) {
                            _MeterAndReadingVariants = new LinkToMeterAndReadingVariants(BasePath);
                        }
                        return _MeterAndReadingVariants;
                    }
                }
                public LinkToWorkOrderMeterTreeView WorkOrderMeterTreeView {
                    get {
                        if (_WorkOrderMeterTreeView == null) {
                            _WorkOrderMeterTreeView = new LinkToWorkOrderMeterTreeView(BasePath);
                        }
                        return _WorkOrderMeterTreeView;
                    }
                }
                public LinkToVendorCategory VendorCategory {
                    get {
                        if (_VendorCategory == null) {
                            _VendorCategory = new LinkToVendorCategory(BasePath);
                        }
                        return _VendorCategory;
                    }
                }
            }
        }

        //LabelKeyBuilder

        public class LabelKeyBuilder : GeneralKeyBuilder {
            /// <summary>
            /// The constructor is private, so the static Instance field is the only object of this
            /// type.
            /// </summary>
            private LabelKeyBuilder() {
            }

            /// <summary>
            /// This context is the one K's parameter names in its Context attribute, so keys built
            /// here stay in the "dsMBLabel" context.
            /// </summary>
            protected override ContextReference GetContext() {
                return ContextReference.New("dsMBLabel");
            }

            /// <summary>
            /// A call such as K("Vendor") returns Instance.BuildKey("Vendor"); each call goes
            /// through the one shared instance.
            /// </summary>
            public static Key K([Context("dsMBLabel")]string s) {
                return Instance.BuildKey(s);
            }
            /// <summary>
            /// This static initializer sets Instance before K can first use it.
            /// </summary>
            static private LabelKeyBuilder Instance = new LabelKeyBuilder();
        }
    }
}
