namespace Obsaro.SFRA6DataModel.model {
    /// <summary>
    /// What an IFileReader returns: the file's own model, handed to the matching
    /// SFRADataModel.Convert* method.
    /// </summary>
    public interface ISFRAImportModel {
    }
}
