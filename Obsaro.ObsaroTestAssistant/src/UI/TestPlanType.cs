namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// The test plan a converted foreign file becomes. DtaDispatcher passes it to 017's converters
    /// as their sequence id: SFRA is 0, the id with which the traces keep their default colours.
    /// </summary>
    public enum TestPlanType { SFRA }
}
