/*
 * Carries one referenced document as settable strings, its file content held as Base64 text, with
 * no logic.
 */
namespace SOLRETOR.Logo.Xml
{
    public class AdditionalDocumentReference
    {
        public string Id { get; set; }
        public string IssueDate { get; set; }
        public string DocumentType { get; set; }
        public string FileName { get; set; }
        public string MimeCode { get; set; }
        public string DataBase64 { get; set; }
    }
}
