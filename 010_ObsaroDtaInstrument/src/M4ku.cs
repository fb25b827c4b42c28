namespace Obsaro.DtaInstrument
{
}
