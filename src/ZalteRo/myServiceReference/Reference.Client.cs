/*
 * Client side of the SOAP firmware-list service. WebServiceSoftwareSoapClient gets a WCF channel
 * through ClientBase and passes each call straight to it, with no checks or changes of its own.
 * UploadFile travels as a wrapped message contract, so its request and response are the
 * UploadFileRequest and UploadFileResponse classes: the request body carries the file bytes and
 * name, and the response carries a success flag. Download returns an array of Software entries,
 * and DownloadByOneFile returns a single one.
 */
namespace ZalteRo.myServiceReference {
    using System;
    using System.ServiceModel;
    using System.Xml.Serialization;

    /// <summary>
    /// One file of the firmware-list service: Edition is the file name
    /// (e.g. "X_Model_Version_Hardware.bin").
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class Software {
        public string Edition { get; set; }
    }

    [MessageContract(WrapperName = "UploadFile", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class UploadFileRequest {
        /// <summary>
        /// Order fixes the sequence of elements inside the wrapped UploadFile body, bytes first and
        /// then the name, so changing either Order changes the message the service receives.
        /// </summary>
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public byte[] fs;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string fileName;

        public UploadFileRequest() { }

        public UploadFileRequest(byte[] fs, string fileName) {
            this.fs = fs;
            this.fileName = fileName;
        }
    }

    [MessageContract(WrapperName = "UploadFileResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class UploadFileResponse {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public bool UploadFileResult;

        public UploadFileResponse() { }

        public UploadFileResponse(bool UploadFileResult) {
            this.UploadFileResult = UploadFileResult;
        }
    }

    /// <summary>
    /// Client of the firmware-list service; its address is the endpoint
    /// "WebServiceSoftwareSoap" in the program's App.config.
    /// </summary>
    public class WebServiceSoftwareSoapClient : ClientBase<WebServiceSoftwareSoap>, WebServiceSoftwareSoap {

        /// <summary>
        /// Construction fails with an InvalidOperationException when configuration holds no client
        /// endpoint of that name.
        /// </summary>
        public WebServiceSoftwareSoapClient() : base("WebServiceSoftwareSoap") { }

        public WebServiceSoftwareSoapClient(string endpointConfigurationName) : base(endpointConfigurationName) { }

        public UploadFileResponse UploadFile(UploadFileRequest request) {
            // Faults and communication errors are not caught here; they reach the caller as
            // exceptions.
            return base.Channel.UploadFile(request);
        }

        public Software[] Download(ProgramType type, string Mark, string ModelInfo, string Firmware, string CPU, string Revision) {
            return base.Channel.Download(type, Mark, ModelInfo, Firmware, CPU, Revision);
        }

        public Software DownloadByOneFile(string Edition) {
            return base.Channel.DownloadByOneFile(Edition);
        }
    }
}
