using System.Collections.Generic;

namespace Apply.Core.Models
{
    /// <summary>
    /// JSON-patch document: the list of operations sent as the body of a PATCH request.
    /// </summary>
    public class JsonPatchDocumentModel
    {
        public JsonPatchDocumentModel(params PatchDocumentModel[] operations)
        {
            Model = new List<PatchDocumentModel>(operations);
        }

        public IList<PatchDocumentModel> Model { get; }
    }
}
