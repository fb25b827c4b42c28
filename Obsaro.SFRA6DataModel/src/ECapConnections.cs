namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// The connections of a coupling capacitor overall test row, used as indexes 0 to 3 of its
    /// connection array.
    /// </summary>
    public enum ECapConnections { CAPH, CAPL, G, SS };
}
