/*
 * Carries the SfraData records from one CSV import as an import model.
 */
namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.Readers
{
    using System.Collections.Generic;

    public class CSVSFRAData : ISFRAImportModel
    {
        public List<SfraData> CSVSFRACollection { get; set; }
    }
}
