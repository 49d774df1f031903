// Namespaces that the WebApi, Task, TaskHelper, DocSign and DocMerge files import but that hold nothing they use; declared
// empty so the using lines resolve.
namespace NetHozlapCommon.Service { }
namespace NetHozlapCommon.Shared.CaseDetailPreview { }
namespace NetHozlapCommon.Model.EntityWebApi { }
namespace NetHozlapCommon.Shared.Model { }
namespace NetHozlapCommon.PdfUtilities { }
namespace NetHozlapCommon.Model.Helper { }
