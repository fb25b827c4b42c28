/*
 * Pairs an IEC vector with a terminal rotation as a mutable holder. The only constructor writes
 * both values through the public properties, so the Undefined default on the vector field is
 * replaced as soon as an instance is built.
 */
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    public class TerminalVectors
    {
        public EIECVector IECVector
        { get => m_eVector; set => m_eVector = value; }
        public ETerminalRotation TerminalRotation
        { get => m_eTerminalRotation; set => m_eTerminalRotation = value; }

        private EIECVector m_eVector = EIECVector.Undefined;
        private ETerminalRotation m_eTerminalRotation;

        public TerminalVectors(EIECVector eVectorOrientation, ETerminalRotation eTerminalRotation)
        {
            IECVector = eVectorOrientation;
            TerminalRotation = eTerminalRotation;
        }        
    }
}
