/*
 * Declares managed entry points into the native recoomr.dll recognition library, with one extern
 * method per exported function. OMR_Init returns an integer session handle, and every other call
 * takes that handle as its first argument. OMR_LoadImage returns an integer image handle, which
 * OMR_Recognize, OMR_RecognizeSignature and OMR_FreeImage take as their second argument. Results
 * come back through ref parameters rather than return values, and Form1 reads the density and size
 * only after calling OMR_Recognize on a region.
 */
using System.Runtime.InteropServices;

namespace OMRDemo
{
    public static class OMRDemo
    {
        /// <summary>
        /// Only a file name is given, so the library is found by the normal DLL search when the
        /// first of these externs is called.
        /// </summary>
        internal const string recoOMR="recoomr.dll";

        /// <summary>
        /// EntryPoint names the export explicitly, so renaming the C# method does not change which
        /// native function is bound.
        /// </summary>
        [DllImport(recoOMR, EntryPoint="OMR_Init")]
        internal static extern int OMR_Init(string Name, string Key);

        [DllImport(recoOMR, EntryPoint="OMR_Done")]
        internal static extern void OMR_Done(int Session);
        [DllImport(recoOMR, EntryPoint="OMR_Recognize")]
        internal static extern int OMR_Recognize(int Session, int DIBIn,
                                                 int Left, int Top,
                                                 int Right, int Bottom );
        [DllImport(recoOMR, EntryPoint="OMR_GetMarkDensityPercent")]
        internal static extern int OMR_GetMarkDensityPercent( int Session, ref double Value);
        /// <summary>
        /// The ref double lets the native side write the percentage into the caller's variable, and
        /// the int return is a separate value.
        /// </summary>
        [DllImport(recoOMR, EntryPoint = "OMR_GetMarkSizePercent")]
        internal static extern int OMR_GetMarkSizePercent(int Session, ref double Value);

        [DllImport(recoOMR, EntryPoint = "OMR_LoadImage")]
        internal static extern int OMR_LoadImage(int Session, string FileName );

        [DllImport(recoOMR, EntryPoint = "OMR_FreeImage")]
        internal static extern void OMR_FreeImage(int Session, int DIBHandle);

         /// <summary>
         /// Each ref int is passed in and out, so the four region values and the five signature
         /// measures can all be written back by the native code.
         /// </summary>
         [DllImport(recoOMR, EntryPoint="OMR_RecognizeSignature")]
        internal static extern int OMR_RecognizeSignature(int SessionHandle,    //omr session handle
                                                          int DIBHandle,        //DIB
                                                          ref int SignatureLeft,    //region for signature
                                         				  ref int SignatureTop,     //region for signature
                                        				  ref int SignatureRight,   //region for signature
				                                          ref int SignatureBottom,  //region for signature
				                                          ref int SignatureStrokeLengthPixel,    //length of signature stroke (in pixels)
				                                          ref int SignatureStrokeAreaPixel,
				                                          ref int SignaturePrePrintedCharactersCount,
				                                          ref int SignaturePrePrintedLinePixel,
				                                          ref int SignatureNoisePixel
                                                         );
    }

}
