/*
 * Client proxy for a SOAP service whose operations return DataSets of timetable setup data or
 * accept XML text to store. The constructor points the proxy at a fixed service path under the
 * base address in the TallyServiceURL setting. Every method boxes its arguments into an object
 * array in parameter order, calls Invoke with its own method name, and casts the first returned
 * value. Calls are synchronous, and each one is a separate request, so no state is shared beyond
 * Url and the base class settings.
 */
namespace BeltaRia.SyncWebService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Data;
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="TimeTableSyncWebServiceSoap", Namespace="http://tempuri.org/")]
    public class TimeTableSyncWebService : global::System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public TimeTableSyncWebService() {
            // The same base as the Tally service: the "TallyServiceURL" key of the application config.
            string url = System.Configuration.ConfigurationManager.AppSettings["TallyServiceURL"].ToString();
            // A base of srv/app gives srv/app/Services/TimeTableSyncWebService.asmx, and a
            // trailing slash in the setting doubles the slash. A missing key makes ToString throw,
            // so the proxy cannot be built without that key.
            this.Url = url + "/Services/TimeTableSyncWebService.asmx";
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TimeTableOrganizationMasterGet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TimeTableOrganizationMasterGet(int OrgGroupId) {
            // Sends OrgGroupId as the only wrapped argument of TimeTableOrganizationMasterGet. The
            // request element is named after the parameter, so renaming the parameter changes the
            // request.
            object[] results = this.Invoke("TimeTableOrganizationMasterGet", new object[] {
                        OrgGroupId});
            // results[0] holds the operation's return value; the cast fails if the response
            // carries any other type.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TimeTableBatchMasterGet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TimeTableBatchMasterGet(int OrgGroupId) {
            // Same shape as the organization call, with the TimeTableBatchMasterGet operation and
            // the same OrgGroupId argument.
            object[] results = this.Invoke("TimeTableBatchMasterGet", new object[] {
                        OrgGroupId});
            // The DataSet is built from the schema and rows in the response before this method
            // returns.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TimeTableClassMasterGet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TimeTableClassMasterGet(int OrgGroupId) {
            // Calls TimeTableClassMasterGet. A server fault comes back as a SoapException and a
            // transport failure as a WebException, and both reach the caller.
            object[] results = this.Invoke("TimeTableClassMasterGet", new object[] {
                        OrgGroupId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TimeTableDivisionGet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TimeTableDivisionGet(int OrgGroupId) {
            // Invoke finds this method's SOAP metadata by the name it is given, so the string must
            // stay equal to the C# method name TimeTableDivisionGet.
            object[] results = this.Invoke("TimeTableDivisionGet", new object[] {
                        OrgGroupId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TimeTableSubjectGet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TimeTableSubjectGet(int OrgGroupId) {
            // Calls TimeTableSubjectGet with OrgGroupId; the call blocks until the response
            // arrives or the base class Timeout passes.
            object[] results = this.Invoke("TimeTableSubjectGet", new object[] {
                        OrgGroupId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TimeTableClassSubjectGet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TimeTableClassSubjectGet(int OrgGroupId) {
            // Calls TimeTableClassSubjectGet with the same single OrgGroupId argument.
            object[] results = this.Invoke("TimeTableClassSubjectGet", new object[] {
                        OrgGroupId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TimeTableTeacherGet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TimeTableTeacherGet(int OrgGroupId) {
            // Calls TimeTableTeacherGet, the last of the operations that take only OrgGroupId.
            object[] results = this.Invoke("TimeTableTeacherGet", new object[] {
                        OrgGroupId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TimeTableSchemaGet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TimeTableSchemaGet() {
            // Takes no arguments, so Invoke gets an empty array and the request body holds only
            // the wrapper element.
            object[] results = this.Invoke("TimeTableSchemaGet", new object[] {
                        });
            // Casts the value returned by TimeTableSchemaGet to a DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TimeTableSchoolBuildingGet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TimeTableSchoolBuildingGet() {
            // Parameterless like TimeTableSchemaGet; calls TimeTableSchoolBuildingGet, and a fresh
            // request is sent on every call because nothing is cached.
            object[] results = this.Invoke("TimeTableSchoolBuildingGet", new object[] {
                        });
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TimeTableClassRoomGet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TimeTableClassRoomGet() {
            // Parameterless call to TimeTableClassRoomGet.
            object[] results = this.Invoke("TimeTableClassRoomGet", new object[] {
                        });
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TimeTableAssignClassRoomGet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TimeTableAssignClassRoomGet(int TimeTableSchemaId) {
            // The operations from here on take TimeTableSchemaId instead of OrgGroupId; this one
            // calls TimeTableAssignClassRoomGet.
            object[] results = this.Invoke("TimeTableAssignClassRoomGet", new object[] {
                        TimeTableSchemaId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TimeTableAssignOrganizationGet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TimeTableAssignOrganizationGet(int TimeTableSchemaId) {
            // Calls TimeTableAssignOrganizationGet with TimeTableSchemaId as the one wrapped
            // argument.
            object[] results = this.Invoke("TimeTableAssignOrganizationGet", new object[] {
                        TimeTableSchemaId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TimeTableClassRoomTimeOffGet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TimeTableClassRoomTimeOffGet(int TimeTableSchemaId) {
            // Calls TimeTableClassRoomTimeOffGet. The int argument is boxed into the object array,
            // so a null can never be sent.
            object[] results = this.Invoke("TimeTableClassRoomTimeOffGet", new object[] {
                        TimeTableSchemaId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TimeTableDivisionClassRoomGet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TimeTableDivisionClassRoomGet(int TimeTableSchemaId) {
            // Calls TimeTableDivisionClassRoomGet with TimeTableSchemaId; the request goes to the
            // Url set in the constructor unless it was changed afterwards.
            object[] results = this.Invoke("TimeTableDivisionClassRoomGet", new object[] {
                        TimeTableSchemaId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TimeTableDivisionTimeOffGet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TimeTableDivisionTimeOffGet(int TimeTableSchemaId) {
            // Calls TimeTableDivisionTimeOffGet with TimeTableSchemaId.
            object[] results = this.Invoke("TimeTableDivisionTimeOffGet", new object[] {
                        TimeTableSchemaId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TimeTableDivisionWorkLoadGet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TimeTableDivisionWorkLoadGet(int TimeTableSchemaId) {
            // Calls TimeTableDivisionWorkLoadGet with TimeTableSchemaId.
            object[] results = this.Invoke("TimeTableDivisionWorkLoadGet", new object[] {
                        TimeTableSchemaId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TimeTableProxySettingGet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TimeTableProxySettingGet(int TimeTableSchemaId) {
            // Calls TimeTableProxySettingGet with TimeTableSchemaId.
            object[] results = this.Invoke("TimeTableProxySettingGet", new object[] {
                        TimeTableSchemaId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TimeTableSubjectClassRoomGet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TimeTableSubjectClassRoomGet(int TimeTableSchemaId) {
            // Calls TimeTableSubjectClassRoomGet with TimeTableSchemaId.
            object[] results = this.Invoke("TimeTableSubjectClassRoomGet", new object[] {
                        TimeTableSchemaId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TimeTableSubjectTimeOffGet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TimeTableSubjectTimeOffGet(int TimeTableSchemaId) {
            // Calls TimeTableSubjectTimeOffGet with TimeTableSchemaId.
            object[] results = this.Invoke("TimeTableSubjectTimeOffGet", new object[] {
                        TimeTableSchemaId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TimeTableTeacherTimeOffGet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TimeTableTeacherTimeOffGet(int TimeTableSchemaId) {
            // Calls TimeTableTeacherTimeOffGet with TimeTableSchemaId.
            object[] results = this.Invoke("TimeTableTeacherTimeOffGet", new object[] {
                        TimeTableSchemaId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TimeTableTeacherWorkLoadGet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TimeTableTeacherWorkLoadGet(int TimeTableSchemaId) {
            // Calls TimeTableTeacherWorkLoadGet with TimeTableSchemaId.
            object[] results = this.Invoke("TimeTableTeacherWorkLoadGet", new object[] {
                        TimeTableSchemaId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TimeTableTimeSetupGet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TimeTableTimeSetupGet(int TimeTableSchemaId) {
            // Calls TimeTableTimeSetupGet with TimeTableSchemaId, the last of the DataSet reads.
            object[] results = this.Invoke("TimeTableTimeSetupGet", new object[] {
                        TimeTableSchemaId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TimeTableAdd", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int TimeTableAdd(string XMLstr, int OrgGroupId) {
            // Sends the XML text and then OrgGroupId. The array order must follow the parameter
            // order, because Invoke matches values to parameters by position.
            object[] results = this.Invoke("TimeTableAdd", new object[] {
                        XMLstr,
                        OrgGroupId});
            // The int result is unboxed from results[0]; a null or non-int value throws here
            // instead of giving a default.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TimeTableDetailAdd", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int TimeTableDetailAdd(string XMLstr, int OrgGroupId) {
            // Same two arguments as TimeTableAdd, sent to TimeTableDetailAdd. XMLstr travels as
            // string content that the serializer escapes, so the caller passes the XML as plain
            // text.
            object[] results = this.Invoke("TimeTableDetailAdd", new object[] {
                        XMLstr,
                        OrgGroupId});
            // Returns the operation's int result unchanged.
            return ((int)(results[0]));
        }
        
    }
}
