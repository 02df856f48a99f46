/*
 * Hands a file encryption or decryption request to one of several native block-cipher libraries.
 * The caller supplies an input path, an output path, a key string, a mode and an algorithm choice.
 * `start` matches the algorithm to a single native entry point and forwards all four arguments
 * unchanged. If no algorithm matches, it shows an error dialog instead.
 */
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using GUI;

namespace Test
{
    /// <summary>
    /// Every import shares one signature: three string buffers and an int mode. Every import also
    /// uses Cdecl, which must match how each DLL exports its functions, or the stack is corrupted
    /// on return.
    /// </summary>
    internal class CallingClass
    {
        // Prince 128
        [DllImport(@".\Algorithms\PrinceDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Prince_128(StringBuilder inputFile, StringBuilder outputFile, StringBuilder keyString, int crypt);

        // Speck 64/96, 64/128
        [DllImport(@".\Algorithms\SpeckDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void speck_64_96(StringBuilder inputFile, StringBuilder outputFile, StringBuilder keyString, int crypt);
        /// <summary>
        /// Both Speck variants live in the same DLL, so a missing or misnamed export in
        /// SpeckDLL.dll only fails when that variant is actually called.
        /// </summary>
        [DllImport(@".\Algorithms\SpeckDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void speck_64_128(StringBuilder inputFile, StringBuilder outputFile, StringBuilder keyString, int crypt);

        // Simon 64/96, 64/128
        [DllImport(@".\Algorithms\SimonDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void simon_64_96(StringBuilder inputFile, StringBuilder outputFile, StringBuilder keyString, int crypt);
        [DllImport(@".\Algorithms\SimonDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void simon_64_128(StringBuilder inputFile, StringBuilder outputFile, StringBuilder keyString, int crypt);

        // Present 80, 128
        [DllImport(@".\Algorithms\PresentDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Present_80(StringBuilder inputFile, StringBuilder outputFile, StringBuilder keyString, int crypt);
        [DllImport(@".\Algorithms\PresentDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Present_128(StringBuilder inputFile, StringBuilder outputFile, StringBuilder keyString, int crypt);

        // Twine
        [DllImport(@".\Algorithms\TwineDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void twine_cipher(StringBuilder inputFile, StringBuilder outputFile, StringBuilder keyString, int crypt);

        /// <summary>
        /// Nothing is returned, and the native functions return void. Native-side failures are
        /// therefore invisible here, and the caller must check the output file itself.
        /// </summary>
        public static void start(StringBuilder inputFile, StringBuilder outputFile, StringBuilder keyString, Mode crypt, AlgorithmSelection name)
        {
            // Each branch returns right after its call, so at most one native function runs per
            // invocation.
            if (name == AlgorithmSelection.Present80)
            {
                // The Mode enum's underlying integer is passed as-is, so reordering or renumbering
                // Mode's members changes what every DLL receives.
                Present_80(inputFile, outputFile, keyString, (int)crypt);
                return;
            }
            if (name == AlgorithmSelection.Prince128)
            {
                Prince_128(inputFile, outputFile, keyString, (int)crypt);
                return;
            }
            if (name == AlgorithmSelection.Speck96)
            {
                speck_64_96(inputFile, outputFile, keyString, (int) crypt);
                return;
            }
            if (name == AlgorithmSelection.Speck128)
            {
                speck_64_128(inputFile, outputFile, keyString, (int)crypt);
                return;
            }
            if (name == AlgorithmSelection.Simon96)
            {
                simon_64_96(inputFile, outputFile, keyString, (int)crypt);
                return;
            }
            if (name == AlgorithmSelection.Simon128)
            {
                simon_64_128(inputFile, outputFile, keyString, (int)crypt);
                return;
            }
            if (name == AlgorithmSelection.Present128)
            {
                Present_128(inputFile, outputFile, keyString, (int)crypt);
                return;
            }
            // Twine80 is the only selection without a key-size suffix on its entry point;
            // twine_cipher is the sole Twine export.
            if (name == AlgorithmSelection.Twine80)
            {
                twine_cipher(inputFile, outputFile, keyString, (int)crypt);
                return;
            }

            // Reached only when no branch matched. The method then just shows a modal dialog and
            // returns normally, without throwing, so callers cannot detect the failure
            // programmatically.
            MessageBox.Show("Ne mogu naći traženi algoritam - molim provjerite unos", "Pogreška", MessageBoxButtons.OK, MessageBoxIcon.Hand);


        }
    }
}
