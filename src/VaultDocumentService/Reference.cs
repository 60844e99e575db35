namespace VaultDocumentService {
    using System;
    using System.Web.Services.Protocols;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.Web.Services.WebServiceBindingAttribute()]
public partial class DocumentService : SoapHttpClientProtocol {
    
    public DocumentService() {
        this.Url = "http://localhost:8780/DocumentService.asmx";
    }
    
    [SoapDocumentMethodAttribute()]
    public File[] GetFilesByMasterId(long masterId) {
        return ((File[])(this.Invoke("GetFilesByMasterId", new object[] {masterId})[0]));
    }
    
    [SoapDocumentMethodAttribute()]
    public byte[] DownloadFile(long fileId) {
        return ((byte[])(this.Invoke("DownloadFile", new object[] {fileId})[0]));
    }
}

public partial class File {
    public long Id;
    public long MasterId;
    public int VerNum;
    public string Name;
    public string CreateUserName;
    public bool CheckedOut;
    public DateTime CkInDate;
    public DateTime CreateDate;
}

public partial class Folder {
    public string FullName;
}
}
