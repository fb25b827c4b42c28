#pragma warning disable 1591

namespace Obsaro.ObsaroTestAssistant.Dfr {
  using MathWorks.MATLAB.NET.Arrays;
  using MathWorks.MATLAB.NET.Utility;
  using System;
  using System.Reflection;
  using System.IO;
  
  /// <summary>
  /// The DfrTest class provides a CLS compliant MATLAB interface to the MATLAB functions contained in the files:
  /// <newpara></newpara>
  /// CalcPlot.m
  /// <newpara></newpara>
  /// XYModel2.m
  /// </summary>
  public class DfrTest : IDisposable {
    #region Constructors

    /// <summary internal= "true">
    /// The static constructor instantiates and initializes the MATLAB Compiler Runtime instance.
    /// </summary>
    static DfrTest() {
      // This runs once per AppDomain, before the first instance is built or any member is used.
      // The runtime it creates is shared by every DfrTest instance through the static mcr field.
      // If it throws, the type stays unusable: every later use of DfrTest raises
      // TypeInitializationException wrapping the first error, and nothing retries.
      if (MWMCR.MCRAppInitialized) {
        // The archive is looked up in the assembly that holds DfrTest, not in whichever assembly
        // made the call.
        Assembly assembly= Assembly.GetExecutingAssembly();
        
        // Location is the full path of the loaded DLL file. Only its folder is kept below.
        string ctfFilePath= assembly.Location;
        
        // The path is cut at the last backslash, so only the Windows separator is recognised here.
        int lastDelimiter= ctfFilePath.LastIndexOf(@"\");

        // Remove starts at the delimiter itself, so the trailing backslash goes too. Example:
        // "C:\App\bin\Dfr.dll" has length 18 and its last backslash at index 10. Removing 18 - 10
        // = 8 characters leaves "C:\App\bin".
        ctfFilePath= ctfFilePath.Remove(lastDelimiter, (ctfFilePath.Length - lastDelimiter));

        // This is matched with Contains rather than equality because manifest resource names
        // usually carry a prefix, such as the default namespace and folder, ahead of the file
        // name.
        string ctfFileName = "Dfr.ctf";
        
        // This stays null when no resource name contains the archive name, and in that case the
        // null is handed to MWMCR as is.
        Stream embeddedCtfStream = null;
        
        // This lists every resource embedded in this assembly. The order of the names decides
        // which one wins if several match.
        String[] resourceStrings = assembly.GetManifestResourceNames();
        // Only the first name containing "Dfr.ctf" is used. The break stops the search, so later
        // matches are ignored.
        foreach (String name in resourceStrings) {
          if (name.Contains(ctfFileName)) {
            // The stream is handed to MWMCR and is neither closed nor disposed in this class.
            embeddedCtfStream = assembly.GetManifestResourceStream(name);
            break;
          }
        }
        // The result goes into the static field. This single runtime then serves every instance
        // and every CalcPlot and XYModel2 call for the life of the AppDomain.
        mcr = new MWMCR("",
                        ctfFilePath, embeddedCtfStream, true);
      }
      else {
        // Because this is thrown from a static constructor, callers see it as the InnerException
        // of a TypeInitializationException, raised where DfrTest is first touched.
        throw new ApplicationException("MWArray assembly could not be initialized");
      }
    }
    
    /// <summary>
    /// Constructs a new instance of the DfrTest class.
    /// </summary>
    public DfrTest() {
    }
    #endregion Constructors

    #region Finalize

    /// <summary internal= "true">
    /// Class destructor called by the CLR garbage collector.
    /// </summary>
    ~DfrTest() {
      // This runs on the finalizer thread with disposing false. Dispose(bool) only flips a flag,
      // so no other object is touched from here.
      Dispose(false);
    }
    #endregion Finalize

    #region Dispose

    /// <summary>
    /// Frees the native resources associated with this object
    /// </summary>
    public void Dispose() {
      // Passing true marks an explicit call. Dispose(bool) does the same work either way.
      Dispose(true);
      // After an explicit Dispose the finalizer has nothing left to do, so the object is taken off
      // the finalization queue.
      GC.SuppressFinalize(this);
    }
    
    /// <summary internal= "true">
    /// Internal dispose function
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      // Dispose may run more than once, both from user code and from the finalizer. This guard
      // makes every call after the first a no-op.
      if (!disposed) {
        // Only this instance is marked. The static runtime is not released, so other DfrTest
        // objects, and any created later, keep using it.
        disposed= true;

      }
    }
    #endregion Dispose

    #region Public Methods

    /// <summary>
    /// Provides an interface for the CalcPlot function in which the input and output arguments are specified as an array of MWArray objects. This method will allocate and return
    /// by reference the output argument of this function.
    /// M-Documentation:
    /// ERROR CALCULATION CHOICES:
    /// Option 1. NO CONSTRAINTS ON NLF X AND Y
    /// chkbox_code = 1,2
    /// -------------------------
    /// Option 2. LIMITED CONSTRAINTS ON NLF X AND Y (Part 5.5.4.2.2)
    /// chkbox_code = 3,4
    /// -------------------------
    /// Option 3. ERRORS IN MOISTURE CONCENTRATION (Part 5.5.4.2.3):
    /// chkbox_code = 5,6
    /// -------------------------
    /// Option 4. ERRORS IN SEVERAL X, Y AND MOISTURE Bounds (Part
    /// 5.5.4.2.5)
    /// chkbox_code = 7,8
    /// -------------------------
    /// Option 5. ERRORS IN acceptable Typical Oil Cond (Part 5.5.4.2.6)
    /// chkbox_code = 9,10
    /// -------------------------
    /// Option 6. ERRORS IN oil Activ Energy (Part 5.5.4.2.7)
    /// chkbox_code = 11,12
    /// -------------------------
    /// -------------------------------------------------------------------
    /// PERFORM RUN OR DISPLAY ERR CALCULATION ONLY USING chkbox_code
    /// 1. Complete Run
    /// chkbox_code = 1,3,5,7,9,11
    /// ie.
    /// dfrError1Calc1CompRun(1);
    /// 2. Display Error Calculation ONLY
    /// chkbox_code = 2,4,6,8,10,12
    /// ie.
    /// dfrError1Calc1Dis(2);
    /// NOTES:
    /// include wider ranges for RH, X, & Y in Options 4  &
    /// include Oil Conductivity range in Option 5.5.4.2.6
    /// include oil_ActivEnergy range in Option 5.5.4.2.7
    /// include oil Permitivity (oil_rel_perm) in Option 5.2.
    /// include oil Modeling Temperature TempOil in Option 5.2.2
    /// include Solid cond in Option 5.2.3
    /// </summary>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    public void CalcPlot(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn) {
      // Unlike the other forms, the function name comes before numArgsOut here, and the outputs
      // come back through argsOut. Inputs go by position in argsIn, so argsIn[0] is chkbox_code
      // and argsIn[21] is Cmeasur_high_freq.
      mcr.EvaluateFunction("CalcPlot", numArgsOut, ref argsOut, argsIn);
    }
    
    /// <summary>
    /// Provides a single output, 0-input interface to the CalcPlot M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray CalcPlot() {
      // No inputs are sent, so the M-function sees zero arguments. Like every single-output form
      // below, this returns only the first output; use a numArgsOut form to get more.
      return mcr.EvaluateFunction("CalcPlot", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides a single output, 1-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray CalcPlot(MWArray chkbox_code) {
      // A plain int cannot reach this overload, because CalcPlot(int) matches an int exactly and
      // takes it as numArgsOut. Wrap the code in an MWArray first. Per the M-documentation the
      // codes pair up by option: option = (code + 1) / 2 in integer division. So 7 and 8 both
      // select Option 4, an odd code runs the complete calculation, and an even code only displays
      // the error calculation.
      return mcr.EvaluateFunction("CalcPlot", chkbox_code);
    }
    
    /// <summary>
    /// Provides a single output, 2-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray CalcPlot(MWArray chkbox_code, MWArray freq_array) {
      // Every argument is positional. Two MWArray values in swapped order still compile and reach
      // MATLAB in the wrong slots, because nothing in this wrapper checks shapes, sizes or values.
      return mcr.EvaluateFunction("CalcPlot", chkbox_code, freq_array);
    }
    
    /// <summary>
    /// Provides a single output, 3-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray CalcPlot(MWArray chkbox_code, MWArray freq_array, MWArray tanD_array) {
      // tanD_array is slot 3, right after freq_array in slot 2. Both are passed as given, so
      // keeping their lengths matched is left to the caller and the M-function.
      return mcr.EvaluateFunction("CalcPlot", chkbox_code, freq_array, tanD_array);
    }
    
    /// <summary>
    /// Provides a single output, 4-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray CalcPlot(MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp) {
      // Temp (slot 4) and Temp_oil (slot 8) are separate inputs with similar names. Passing one in
      // place of the other is not detected here.
      return mcr.EvaluateFunction("CalcPlot", chkbox_code, freq_array, tanD_array, Temp);
    }
    
    /// <summary>
    /// Provides a single output, 5-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray CalcPlot(MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond) {
      // oil_Cond goes in slot 5. Its limits, oil_Cond_LB and oil_Cond_UB, come much later, in
      // slots 18 and 19, so they only travel with the 18- and 19-input forms or wider.
      return mcr.EvaluateFunction("CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond);
    }
    
    /// <summary>
    /// Provides a single output, 6-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray CalcPlot(MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF) {
      // oil_DF is slot 6 and oil_PF is slot 7, directly after it.
      return mcr.EvaluateFunction("CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF);
    }
    
    /// <summary>
    /// Provides a single output, 7-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray CalcPlot(MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF) {
      // With seven inputs the list ends at oil_PF, so nargin in the M-function is 7. How it fills
      // the later inputs is decided there, not here.
      return mcr.EvaluateFunction("CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF);
    }
    
    /// <summary>
    /// Provides a single output, 8-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray CalcPlot(MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil) {
      // Temp_oil is slot 8, four places after Temp.
      return mcr.EvaluateFunction("CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil);
    }
    
    /// <summary>
    /// Provides a single output, 9-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray CalcPlot(MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF) {
      // Freq_PF is slot 9. It is a separate input from freq_array in slot 2, not another name for
      // it.
      return mcr.EvaluateFunction("CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF);
    }
    
    /// <summary>
    /// Provides a single output, 10-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray CalcPlot(MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X) {
      // X is slot 10, and its limits X_LB and X_UB are slots 14 and 15.
      return mcr.EvaluateFunction("CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X);
    }
    
    /// <summary>
    /// Provides a single output, 11-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <param name="Y">Input argument #11</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray CalcPlot(MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X, MWArray Y) {
      // Y is slot 11, and its limits Y_LB and Y_UB are slots 16 and 17.
      return mcr.EvaluateFunction("CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X, Y);
    }
    
    /// <summary>
    /// Provides a single output, 12-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <param name="Y">Input argument #11</param>
    /// <param name="oil_rel_perm">Input argument #12</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray CalcPlot(MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X, MWArray Y, MWArray oil_rel_perm) {
      // oil_rel_perm is slot 12 here but slot 5 in XYModel2. Arguments cannot be forwarded from
      // one function to the other by copying positions.
      return mcr.EvaluateFunction("CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X, Y, oil_rel_perm);
    }
    
    /// <summary>
    /// Provides a single output, 13-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <param name="Y">Input argument #11</param>
    /// <param name="oil_rel_perm">Input argument #12</param>
    /// <param name="moisture">Input argument #13</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray CalcPlot(MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X, MWArray Y, MWArray oil_rel_perm, MWArray moisture) {
      // moisture is slot 13. The M-documentation ties errors in moisture concentration to Option
      // 3, codes 5 and 6.
      return mcr.EvaluateFunction("CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X, Y, oil_rel_perm, moisture);
    }
    
    /// <summary>
    /// Provides a single output, 14-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <param name="Y">Input argument #11</param>
    /// <param name="oil_rel_perm">Input argument #12</param>
    /// <param name="moisture">Input argument #13</param>
    /// <param name="X_LB">Input argument #14</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray CalcPlot(MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X, MWArray Y, MWArray oil_rel_perm, MWArray moisture, MWArray X_LB) {
      // This form sends the lower limit for X without its upper limit. The M-function then sees
      // nargin 14, and how it treats the missing X_UB is settled there.
      return mcr.EvaluateFunction("CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X, Y, oil_rel_perm, moisture, X_LB);
    }
    
    /// <summary>
    /// Provides a single output, 15-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <param name="Y">Input argument #11</param>
    /// <param name="oil_rel_perm">Input argument #12</param>
    /// <param name="moisture">Input argument #13</param>
    /// <param name="X_LB">Input argument #14</param>
    /// <param name="X_UB">Input argument #15</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray CalcPlot(MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X, MWArray Y, MWArray oil_rel_perm, MWArray moisture, MWArray X_LB, MWArray X_UB) {
      // X_LB and X_UB are now both sent, in slots 14 and 15. The wrapper does not check that the
      // lower limit is below the upper one.
      return mcr.EvaluateFunction("CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X, Y, oil_rel_perm, moisture, X_LB, X_UB);
    }
    
    /// <summary>
    /// Provides a single output, 16-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <param name="Y">Input argument #11</param>
    /// <param name="oil_rel_perm">Input argument #12</param>
    /// <param name="moisture">Input argument #13</param>
    /// <param name="X_LB">Input argument #14</param>
    /// <param name="X_UB">Input argument #15</param>
    /// <param name="Y_LB">Input argument #16</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray CalcPlot(MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X, MWArray Y, MWArray oil_rel_perm, MWArray moisture, MWArray X_LB, MWArray X_UB, MWArray Y_LB) {
      // Y_LB arrives in slot 16 without Y_UB, which first appears in the 17-input form.
      return mcr.EvaluateFunction("CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X, Y, oil_rel_perm, moisture, X_LB, X_UB, Y_LB);
    }
    
    /// <summary>
    /// Provides a single output, 17-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <param name="Y">Input argument #11</param>
    /// <param name="oil_rel_perm">Input argument #12</param>
    /// <param name="moisture">Input argument #13</param>
    /// <param name="X_LB">Input argument #14</param>
    /// <param name="X_UB">Input argument #15</param>
    /// <param name="Y_LB">Input argument #16</param>
    /// <param name="Y_UB">Input argument #17</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray CalcPlot(MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X, MWArray Y, MWArray oil_rel_perm, MWArray moisture, MWArray X_LB, MWArray X_UB, MWArray Y_LB, MWArray Y_UB) {
      // From this form onward all four X and Y limits are present. The M-documentation ties the
      // wider X and Y ranges to Option 4, codes 7 and 8.
      return mcr.EvaluateFunction("CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X, Y, oil_rel_perm, moisture, X_LB, X_UB, Y_LB, Y_UB);
    }
    
    /// <summary>
    /// Provides a single output, 18-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <param name="Y">Input argument #11</param>
    /// <param name="oil_rel_perm">Input argument #12</param>
    /// <param name="moisture">Input argument #13</param>
    /// <param name="X_LB">Input argument #14</param>
    /// <param name="X_UB">Input argument #15</param>
    /// <param name="Y_LB">Input argument #16</param>
    /// <param name="Y_UB">Input argument #17</param>
    /// <param name="oil_Cond_LB">Input argument #18</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray CalcPlot(MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X, MWArray Y, MWArray oil_rel_perm, MWArray moisture, MWArray X_LB, MWArray X_UB, MWArray Y_LB, MWArray Y_UB, MWArray oil_Cond_LB) {
      // oil_Cond_LB is slot 18. Its upper partner is only sent from the 19-input form onward.
      return mcr.EvaluateFunction("CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X, Y, oil_rel_perm, moisture, X_LB, X_UB, Y_LB, Y_UB, oil_Cond_LB);
    }
    
    /// <summary>
    /// Provides a single output, 19-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <param name="Y">Input argument #11</param>
    /// <param name="oil_rel_perm">Input argument #12</param>
    /// <param name="moisture">Input argument #13</param>
    /// <param name="X_LB">Input argument #14</param>
    /// <param name="X_UB">Input argument #15</param>
    /// <param name="Y_LB">Input argument #16</param>
    /// <param name="Y_UB">Input argument #17</param>
    /// <param name="oil_Cond_LB">Input argument #18</param>
    /// <param name="oil_Cond_UB">Input argument #19</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray CalcPlot(MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X, MWArray Y, MWArray oil_rel_perm, MWArray moisture, MWArray X_LB, MWArray X_UB, MWArray Y_LB, MWArray Y_UB, MWArray oil_Cond_LB, MWArray oil_Cond_UB) {
      // oil_Cond_LB and oil_Cond_UB complete the conductivity range that the M-documentation ties
      // to Option 5, codes 9 and 10.
      return mcr.EvaluateFunction("CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X, Y, oil_rel_perm, moisture, X_LB, X_UB, Y_LB, Y_UB, oil_Cond_LB, oil_Cond_UB);
    }
    
    /// <summary>
    /// Provides a single output, 20-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <param name="Y">Input argument #11</param>
    /// <param name="oil_rel_perm">Input argument #12</param>
    /// <param name="moisture">Input argument #13</param>
    /// <param name="X_LB">Input argument #14</param>
    /// <param name="X_UB">Input argument #15</param>
    /// <param name="Y_LB">Input argument #16</param>
    /// <param name="Y_UB">Input argument #17</param>
    /// <param name="oil_Cond_LB">Input argument #18</param>
    /// <param name="oil_Cond_UB">Input argument #19</param>
    /// <param name="oil_activ_energy">Input argument #20</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray CalcPlot(MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X, MWArray Y, MWArray oil_rel_perm, MWArray moisture, MWArray X_LB, MWArray X_UB, MWArray Y_LB, MWArray Y_UB, MWArray oil_Cond_LB, MWArray oil_Cond_UB, MWArray oil_activ_energy) {
      // oil_activ_energy is slot 20. The M-documentation ties the activation-energy range to
      // Option 6, codes 11 and 12.
      return mcr.EvaluateFunction("CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X, Y, oil_rel_perm, moisture, X_LB, X_UB, Y_LB, Y_UB, oil_Cond_LB, oil_Cond_UB, oil_activ_energy);
    }
    
    /// <summary>
    /// Provides a single output, 21-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <param name="Y">Input argument #11</param>
    /// <param name="oil_rel_perm">Input argument #12</param>
    /// <param name="moisture">Input argument #13</param>
    /// <param name="X_LB">Input argument #14</param>
    /// <param name="X_UB">Input argument #15</param>
    /// <param name="Y_LB">Input argument #16</param>
    /// <param name="Y_UB">Input argument #17</param>
    /// <param name="oil_Cond_LB">Input argument #18</param>
    /// <param name="oil_Cond_UB">Input argument #19</param>
    /// <param name="oil_activ_energy">Input argument #20</param>
    /// <param name="start_rand_numb">Input argument #21</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray CalcPlot(MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X, MWArray Y, MWArray oil_rel_perm, MWArray moisture, MWArray X_LB, MWArray X_UB, MWArray Y_LB, MWArray Y_UB, MWArray oil_Cond_LB, MWArray oil_Cond_UB, MWArray oil_activ_energy, MWArray start_rand_numb) {
      // start_rand_numb is slot 21 and is passed through untouched.
      return mcr.EvaluateFunction("CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X, Y, oil_rel_perm, moisture, X_LB, X_UB, Y_LB, Y_UB, oil_Cond_LB, oil_Cond_UB, oil_activ_energy, start_rand_numb);
    }
    
    /// <summary>
    /// Provides a single output, 22-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <param name="Y">Input argument #11</param>
    /// <param name="oil_rel_perm">Input argument #12</param>
    /// <param name="moisture">Input argument #13</param>
    /// <param name="X_LB">Input argument #14</param>
    /// <param name="X_UB">Input argument #15</param>
    /// <param name="Y_LB">Input argument #16</param>
    /// <param name="Y_UB">Input argument #17</param>
    /// <param name="oil_Cond_LB">Input argument #18</param>
    /// <param name="oil_Cond_UB">Input argument #19</param>
    /// <param name="oil_activ_energy">Input argument #20</param>
    /// <param name="start_rand_numb">Input argument #21</param>
    /// <param name="Cmeasur_high_freq">Input argument #22</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray CalcPlot(MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X, MWArray Y, MWArray oil_rel_perm, MWArray moisture, MWArray X_LB, MWArray X_UB, MWArray Y_LB, MWArray Y_UB, MWArray oil_Cond_LB, MWArray oil_Cond_UB, MWArray oil_activ_energy, MWArray start_rand_numb, MWArray Cmeasur_high_freq) {
      // This is the widest form, carrying all 22 inputs in the order the argsIn form must
      // reproduce by position.
      return mcr.EvaluateFunction("CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X, Y, oil_rel_perm, moisture, X_LB, X_UB, Y_LB, Y_UB, oil_Cond_LB, oil_Cond_UB, oil_activ_energy, start_rand_numb, Cmeasur_high_freq);
    }
    
    /// <summary>
    /// Provides the standard 0-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] CalcPlot(int numArgsOut) {
      // numArgsOut sets how many outputs are requested from the M-function, and it is also the
      // length of the returned array. No inputs are sent.
      return mcr.EvaluateFunction(numArgsOut, "CalcPlot", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides the standard 1-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] CalcPlot(int numArgsOut, MWArray chkbox_code) {
      // A call with an int followed by an MWArray binds here rather than to CalcPlot(MWArray,
      // MWArray), because int is an exact match for the first parameter.
      return mcr.EvaluateFunction(numArgsOut, "CalcPlot", chkbox_code);
    }
    
    /// <summary>
    /// Provides the standard 2-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] CalcPlot(int numArgsOut, MWArray chkbox_code, MWArray freq_array) {
      // Apart from the leading numArgsOut, the inputs keep the same slots as the single-output
      // form with two inputs.
      return mcr.EvaluateFunction(numArgsOut, "CalcPlot", chkbox_code, freq_array);
    }
    
    /// <summary>
    /// Provides the standard 3-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] CalcPlot(int numArgsOut, MWArray chkbox_code, MWArray freq_array, MWArray tanD_array) {
      // This keeps the same three slots as its single-output twin. Only the number of outputs
      // returned differs.
      return mcr.EvaluateFunction(numArgsOut, "CalcPlot", chkbox_code, freq_array, tanD_array);
    }
    
    /// <summary>
    /// Provides the standard 4-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] CalcPlot(int numArgsOut, MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp) {
      // Temp stays in slot 4, counted after numArgsOut.
      return mcr.EvaluateFunction(numArgsOut, "CalcPlot", chkbox_code, freq_array, tanD_array, Temp);
    }
    
    /// <summary>
    /// Provides the standard 5-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] CalcPlot(int numArgsOut, MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond) {
      // oil_Cond stays in slot 5, with its limits still far behind in slots 18 and 19.
      return mcr.EvaluateFunction(numArgsOut, "CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond);
    }
    
    /// <summary>
    /// Provides the standard 6-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] CalcPlot(int numArgsOut, MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF) {
      // oil_DF stays in slot 6.
      return mcr.EvaluateFunction(numArgsOut, "CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF);
    }
    
    /// <summary>
    /// Provides the standard 7-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] CalcPlot(int numArgsOut, MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF) {
      // oil_PF stays in slot 7.
      return mcr.EvaluateFunction(numArgsOut, "CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF);
    }
    
    /// <summary>
    /// Provides the standard 8-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] CalcPlot(int numArgsOut, MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil) {
      // Temp_oil stays in slot 8.
      return mcr.EvaluateFunction(numArgsOut, "CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil);
    }
    
    /// <summary>
    /// Provides the standard 9-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] CalcPlot(int numArgsOut, MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF) {
      // Freq_PF stays in slot 9.
      return mcr.EvaluateFunction(numArgsOut, "CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF);
    }
    
    /// <summary>
    /// Provides the standard 10-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] CalcPlot(int numArgsOut, MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X) {
      // X stays in slot 10.
      return mcr.EvaluateFunction(numArgsOut, "CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X);
    }
    
    /// <summary>
    /// Provides the standard 11-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <param name="Y">Input argument #11</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] CalcPlot(int numArgsOut, MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X, MWArray Y) {
      // Y stays in slot 11.
      return mcr.EvaluateFunction(numArgsOut, "CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X, Y);
    }
    
    /// <summary>
    /// Provides the standard 12-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <param name="Y">Input argument #11</param>
    /// <param name="oil_rel_perm">Input argument #12</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] CalcPlot(int numArgsOut, MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X, MWArray Y, MWArray oil_rel_perm) {
      // oil_rel_perm stays in slot 12, which differs from its slot 5 in XYModel2.
      return mcr.EvaluateFunction(numArgsOut, "CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X, Y, oil_rel_perm);
    }
    
    /// <summary>
    /// Provides the standard 13-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <param name="Y">Input argument #11</param>
    /// <param name="oil_rel_perm">Input argument #12</param>
    /// <param name="moisture">Input argument #13</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] CalcPlot(int numArgsOut, MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X, MWArray Y, MWArray oil_rel_perm, MWArray moisture) {
      // moisture stays in slot 13.
      return mcr.EvaluateFunction(numArgsOut, "CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X, Y, oil_rel_perm, moisture);
    }
    
    /// <summary>
    /// Provides the standard 14-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <param name="Y">Input argument #11</param>
    /// <param name="oil_rel_perm">Input argument #12</param>
    /// <param name="moisture">Input argument #13</param>
    /// <param name="X_LB">Input argument #14</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] CalcPlot(int numArgsOut, MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X, MWArray Y, MWArray oil_rel_perm, MWArray moisture, MWArray X_LB) {
      // X_LB is sent without X_UB, just as in the single-output form with 14 inputs.
      return mcr.EvaluateFunction(numArgsOut, "CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X, Y, oil_rel_perm, moisture, X_LB);
    }
    
    /// <summary>
    /// Provides the standard 15-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <param name="Y">Input argument #11</param>
    /// <param name="oil_rel_perm">Input argument #12</param>
    /// <param name="moisture">Input argument #13</param>
    /// <param name="X_LB">Input argument #14</param>
    /// <param name="X_UB">Input argument #15</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] CalcPlot(int numArgsOut, MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X, MWArray Y, MWArray oil_rel_perm, MWArray moisture, MWArray X_LB, MWArray X_UB) {
      // Both X limits are now sent, in slots 14 and 15.
      return mcr.EvaluateFunction(numArgsOut, "CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X, Y, oil_rel_perm, moisture, X_LB, X_UB);
    }
    
    /// <summary>
    /// Provides the standard 16-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <param name="Y">Input argument #11</param>
    /// <param name="oil_rel_perm">Input argument #12</param>
    /// <param name="moisture">Input argument #13</param>
    /// <param name="X_LB">Input argument #14</param>
    /// <param name="X_UB">Input argument #15</param>
    /// <param name="Y_LB">Input argument #16</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] CalcPlot(int numArgsOut, MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X, MWArray Y, MWArray oil_rel_perm, MWArray moisture, MWArray X_LB, MWArray X_UB, MWArray Y_LB) {
      // Y_LB is sent without Y_UB.
      return mcr.EvaluateFunction(numArgsOut, "CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X, Y, oil_rel_perm, moisture, X_LB, X_UB, Y_LB);
    }
    
    /// <summary>
    /// Provides the standard 17-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <param name="Y">Input argument #11</param>
    /// <param name="oil_rel_perm">Input argument #12</param>
    /// <param name="moisture">Input argument #13</param>
    /// <param name="X_LB">Input argument #14</param>
    /// <param name="X_UB">Input argument #15</param>
    /// <param name="Y_LB">Input argument #16</param>
    /// <param name="Y_UB">Input argument #17</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] CalcPlot(int numArgsOut, MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X, MWArray Y, MWArray oil_rel_perm, MWArray moisture, MWArray X_LB, MWArray X_UB, MWArray Y_LB, MWArray Y_UB) {
      // All four X and Y limits are present.
      return mcr.EvaluateFunction(numArgsOut, "CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X, Y, oil_rel_perm, moisture, X_LB, X_UB, Y_LB, Y_UB);
    }
    
    /// <summary>
    /// Provides the standard 18-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <param name="Y">Input argument #11</param>
    /// <param name="oil_rel_perm">Input argument #12</param>
    /// <param name="moisture">Input argument #13</param>
    /// <param name="X_LB">Input argument #14</param>
    /// <param name="X_UB">Input argument #15</param>
    /// <param name="Y_LB">Input argument #16</param>
    /// <param name="Y_UB">Input argument #17</param>
    /// <param name="oil_Cond_LB">Input argument #18</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] CalcPlot(int numArgsOut, MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X, MWArray Y, MWArray oil_rel_perm, MWArray moisture, MWArray X_LB, MWArray X_UB, MWArray Y_LB, MWArray Y_UB, MWArray oil_Cond_LB) {
      // oil_Cond_LB is sent without oil_Cond_UB.
      return mcr.EvaluateFunction(numArgsOut, "CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X, Y, oil_rel_perm, moisture, X_LB, X_UB, Y_LB, Y_UB, oil_Cond_LB);
    }
    
    /// <summary>
    /// Provides the standard 19-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <param name="Y">Input argument #11</param>
    /// <param name="oil_rel_perm">Input argument #12</param>
    /// <param name="moisture">Input argument #13</param>
    /// <param name="X_LB">Input argument #14</param>
    /// <param name="X_UB">Input argument #15</param>
    /// <param name="Y_LB">Input argument #16</param>
    /// <param name="Y_UB">Input argument #17</param>
    /// <param name="oil_Cond_LB">Input argument #18</param>
    /// <param name="oil_Cond_UB">Input argument #19</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] CalcPlot(int numArgsOut, MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X, MWArray Y, MWArray oil_rel_perm, MWArray moisture, MWArray X_LB, MWArray X_UB, MWArray Y_LB, MWArray Y_UB, MWArray oil_Cond_LB, MWArray oil_Cond_UB) {
      // Both conductivity limits are sent, in slots 18 and 19.
      return mcr.EvaluateFunction(numArgsOut, "CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X, Y, oil_rel_perm, moisture, X_LB, X_UB, Y_LB, Y_UB, oil_Cond_LB, oil_Cond_UB);
    }
    
    /// <summary>
    /// Provides the standard 20-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <param name="Y">Input argument #11</param>
    /// <param name="oil_rel_perm">Input argument #12</param>
    /// <param name="moisture">Input argument #13</param>
    /// <param name="X_LB">Input argument #14</param>
    /// <param name="X_UB">Input argument #15</param>
    /// <param name="Y_LB">Input argument #16</param>
    /// <param name="Y_UB">Input argument #17</param>
    /// <param name="oil_Cond_LB">Input argument #18</param>
    /// <param name="oil_Cond_UB">Input argument #19</param>
    /// <param name="oil_activ_energy">Input argument #20</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] CalcPlot(int numArgsOut, MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X, MWArray Y, MWArray oil_rel_perm, MWArray moisture, MWArray X_LB, MWArray X_UB, MWArray Y_LB, MWArray Y_UB, MWArray oil_Cond_LB, MWArray oil_Cond_UB, MWArray oil_activ_energy) {
      // oil_activ_energy joins in slot 20.
      return mcr.EvaluateFunction(numArgsOut, "CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X, Y, oil_rel_perm, moisture, X_LB, X_UB, Y_LB, Y_UB, oil_Cond_LB, oil_Cond_UB, oil_activ_energy);
    }
    
    /// <summary>
    /// Provides the standard 21-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <param name="Y">Input argument #11</param>
    /// <param name="oil_rel_perm">Input argument #12</param>
    /// <param name="moisture">Input argument #13</param>
    /// <param name="X_LB">Input argument #14</param>
    /// <param name="X_UB">Input argument #15</param>
    /// <param name="Y_LB">Input argument #16</param>
    /// <param name="Y_UB">Input argument #17</param>
    /// <param name="oil_Cond_LB">Input argument #18</param>
    /// <param name="oil_Cond_UB">Input argument #19</param>
    /// <param name="oil_activ_energy">Input argument #20</param>
    /// <param name="start_rand_numb">Input argument #21</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] CalcPlot(int numArgsOut, MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X, MWArray Y, MWArray oil_rel_perm, MWArray moisture, MWArray X_LB, MWArray X_UB, MWArray Y_LB, MWArray Y_UB, MWArray oil_Cond_LB, MWArray oil_Cond_UB, MWArray oil_activ_energy, MWArray start_rand_numb) {
      // start_rand_numb joins in slot 21.
      return mcr.EvaluateFunction(numArgsOut, "CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X, Y, oil_rel_perm, moisture, X_LB, X_UB, Y_LB, Y_UB, oil_Cond_LB, oil_Cond_UB, oil_activ_energy, start_rand_numb);
    }
    
    /// <summary>
    /// Provides the standard 22-input interface to the CalcPlot M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="chkbox_code">Input argument #1</param>
    /// <param name="freq_array">Input argument #2</param>
    /// <param name="tanD_array">Input argument #3</param>
    /// <param name="Temp">Input argument #4</param>
    /// <param name="oil_Cond">Input argument #5</param>
    /// <param name="oil_DF">Input argument #6</param>
    /// <param name="oil_PF">Input argument #7</param>
    /// <param name="Temp_oil">Input argument #8</param>
    /// <param name="Freq_PF">Input argument #9</param>
    /// <param name="X">Input argument #10</param>
    /// <param name="Y">Input argument #11</param>
    /// <param name="oil_rel_perm">Input argument #12</param>
    /// <param name="moisture">Input argument #13</param>
    /// <param name="X_LB">Input argument #14</param>
    /// <param name="X_UB">Input argument #15</param>
    /// <param name="Y_LB">Input argument #16</param>
    /// <param name="Y_UB">Input argument #17</param>
    /// <param name="oil_Cond_LB">Input argument #18</param>
    /// <param name="oil_Cond_UB">Input argument #19</param>
    /// <param name="oil_activ_energy">Input argument #20</param>
    /// <param name="start_rand_numb">Input argument #21</param>
    /// <param name="Cmeasur_high_freq">Input argument #22</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] CalcPlot(int numArgsOut, MWArray chkbox_code, MWArray freq_array, MWArray tanD_array, MWArray Temp, MWArray oil_Cond, MWArray oil_DF, MWArray oil_PF, MWArray Temp_oil, MWArray Freq_PF, MWArray X, MWArray Y, MWArray oil_rel_perm, MWArray moisture, MWArray X_LB, MWArray X_UB, MWArray Y_LB, MWArray Y_UB, MWArray oil_Cond_LB, MWArray oil_Cond_UB, MWArray oil_activ_energy, MWArray start_rand_numb, MWArray Cmeasur_high_freq) {
      // This is the full 22-input list, with the caller choosing how many outputs come back.
      return mcr.EvaluateFunction(numArgsOut, "CalcPlot", chkbox_code, freq_array, tanD_array, Temp, oil_Cond, oil_DF, oil_PF, Temp_oil, Freq_PF, X, Y, oil_rel_perm, moisture, X_LB, X_UB, Y_LB, Y_UB, oil_Cond_LB, oil_Cond_UB, oil_activ_energy, start_rand_numb, Cmeasur_high_freq);
    }
    
    /// <summary>
    /// Provides an interface for the XYModel2 function in which the input and output arguments are specified as an array of MWArray objects. This method will allocate and return
    /// by reference the output argument of this function.
    /// </summary>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    public void XYModel2(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn) {
      // As with CalcPlot, the name comes before numArgsOut here and the outputs come back through
      // argsOut. argsIn[0] is var and argsIn[4] is oil_rel_perm.
      mcr.EvaluateFunction("XYModel2", numArgsOut, ref argsOut, argsIn);
    }
    
    /// <summary>
    /// Provides a single output, 0-input interface to the XYModel2 M-function.
    /// </summary>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray XYModel2() {
      // No inputs are sent, and only the first output is returned.
      return mcr.EvaluateFunction("XYModel2", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides a single output, 1-input interface to the XYModel2 M-function.
    /// </summary>
    /// <param name="var">Input argument #1</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray XYModel2(MWArray var) {
      // An int argument binds to XYModel2(int) as numArgsOut, so var has to be passed as an
      // MWArray to reach this form.
      return mcr.EvaluateFunction("XYModel2", var);
    }
    
    /// <summary>
    /// Provides a single output, 2-input interface to the XYModel2 M-function.
    /// </summary>
    /// <param name="var">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray XYModel2(MWArray var, MWArray frequency) {
      // frequency is slot 2. The wrapper does not compare its length with any other input.
      return mcr.EvaluateFunction("XYModel2", var, frequency);
    }
    
    /// <summary>
    /// Provides a single output, 3-input interface to the XYModel2 M-function.
    /// </summary>
    /// <param name="var">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="epsilon_prime">Input argument #3</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray XYModel2(MWArray var, MWArray frequency, MWArray epsilon_prime) {
      // epsilon_prime is slot 3.
      return mcr.EvaluateFunction("XYModel2", var, frequency, epsilon_prime);
    }
    
    /// <summary>
    /// Provides a single output, 4-input interface to the XYModel2 M-function.
    /// </summary>
    /// <param name="var">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="epsilon_prime">Input argument #3</param>
    /// <param name="epsilon_2prime">Input argument #4</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray XYModel2(MWArray var, MWArray frequency, MWArray epsilon_prime, MWArray epsilon_2prime) {
      // epsilon_prime (slot 3) and epsilon_2prime (slot 4) differ only by name. Swapping them
      // compiles and is not caught here.
      return mcr.EvaluateFunction("XYModel2", var, frequency, epsilon_prime, epsilon_2prime);
    }
    
    /// <summary>
    /// Provides a single output, 5-input interface to the XYModel2 M-function.
    /// </summary>
    /// <param name="var">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="epsilon_prime">Input argument #3</param>
    /// <param name="epsilon_2prime">Input argument #4</param>
    /// <param name="oil_rel_perm">Input argument #5</param>
    /// <returns>An MWArray containing the first output argument.</returns>
    public MWArray XYModel2(MWArray var, MWArray frequency, MWArray epsilon_prime, MWArray epsilon_2prime, MWArray oil_rel_perm) {
      // oil_rel_perm is slot 5 here, not slot 12 as in CalcPlot.
      return mcr.EvaluateFunction("XYModel2", var, frequency, epsilon_prime, epsilon_2prime, oil_rel_perm);
    }
    
    /// <summary>
    /// Provides the standard 0-input interface to the XYModel2 M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] XYModel2(int numArgsOut) {
      // numArgsOut is both the number of outputs requested and the length of the array returned.
      // No inputs are sent.
      return mcr.EvaluateFunction(numArgsOut, "XYModel2", new MWArray[]{});
    }
    
    /// <summary>
    /// Provides the standard 1-input interface to the XYModel2 M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="var">Input argument #1</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] XYModel2(int numArgsOut, MWArray var) {
      // A call with an int followed by an MWArray binds here rather than to XYModel2(MWArray,
      // MWArray).
      return mcr.EvaluateFunction(numArgsOut, "XYModel2", var);
    }
    
    /// <summary>
    /// Provides the standard 2-input interface to the XYModel2 M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="var">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] XYModel2(int numArgsOut, MWArray var, MWArray frequency) {
      // The slots are the same as in the single-output form with two inputs.
      return mcr.EvaluateFunction(numArgsOut, "XYModel2", var, frequency);
    }
    
    /// <summary>
    /// Provides the standard 3-input interface to the XYModel2 M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="var">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="epsilon_prime">Input argument #3</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] XYModel2(int numArgsOut, MWArray var, MWArray frequency, MWArray epsilon_prime) {
      // epsilon_prime stays in slot 3.
      return mcr.EvaluateFunction(numArgsOut, "XYModel2", var, frequency, epsilon_prime);
    }
    
    /// <summary>
    /// Provides the standard 4-input interface to the XYModel2 M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="var">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="epsilon_prime">Input argument #3</param>
    /// <param name="epsilon_2prime">Input argument #4</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] XYModel2(int numArgsOut, MWArray var, MWArray frequency, MWArray epsilon_prime, MWArray epsilon_2prime) {
      // epsilon_2prime stays in slot 4.
      return mcr.EvaluateFunction(numArgsOut, "XYModel2", var, frequency, epsilon_prime, epsilon_2prime);
    }
    
    /// <summary>
    /// Provides the standard 5-input interface to the XYModel2 M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.
    /// </param>
    /// <param name="var">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="epsilon_prime">Input argument #3</param>
    /// <param name="epsilon_2prime">Input argument #4</param>
    /// <param name="oil_rel_perm">Input argument #5</param>
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    public MWArray[] XYModel2(int numArgsOut, MWArray var, MWArray frequency, MWArray epsilon_prime, MWArray epsilon_2prime, MWArray oil_rel_perm) {
      // This is the full five-input list, with oil_rel_perm last.
      return mcr.EvaluateFunction(numArgsOut, "XYModel2", var, frequency, epsilon_prime, epsilon_2prime, oil_rel_perm);
    }

    /// <summary>
    /// This method will cause a MATLAB figure window to behave as a modal dialog box.
    /// The method will not return until all the figure windows associated with this
    /// component have been closed.
    /// </summary>
    /// <remarks>
    /// An application should only call this method when required to keep the
    /// MATLAB figure window from disappearing.  Other techniques, such as calling
    /// Console.ReadLine() from the application should be considered where
    /// possible.</remarks>
    public void WaitForFiguresToDie() {
      // This blocks the calling thread until the figure windows are closed. Called from a desktop
      // UI thread, the application window stops responding in the meantime. Because mcr is static,
      // figures opened through any DfrTest instance count.
      mcr.WaitForFiguresToDie();
    }
    #endregion Public Methods
    
    #region Class Members

    /// <summary>
    /// This flag is per instance. It starts false and is set once by Dispose(bool).
    /// </summary>
    private bool disposed= false;

    /// <summary internal= "true">
    /// MATLAB Compiler Runtime (MCR) reference
    /// </summary>
    private static MWMCR mcr= null;
    #endregion Class Members
    
  }
}
