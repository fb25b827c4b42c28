/*
 * Enumerates two bounce-correction choices: StartWindow (0) and EndWindow (1).
 */
namespace Obsaro.Plotting.Model
{
    public enum EBounceCorrection
    {
        StartWindow,
        EndWindow
    }
}
