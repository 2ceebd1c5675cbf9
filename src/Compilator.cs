using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Management;
using Microsoft.CSharp;

namespace SoftProtectPro.Special
{
    public class Compilator
    {
        /// <summary>
        /// Singleton. The constructor is hide.
        /// </summary>
        Compilator()
        {

        }

        /// <summary>
        /// Compile c# file to executable assembly "(outputFolder)/(source file name).exe"
        /// </summary>
        /// <param name="outputFolder">Folder of the executable</param>
        /// <param name="pathToCSharpFile">Path to file to compile</param>
        /// <param name="resourcePaths">Paths to .resources files to embed</param>
        /// <returns>Compiled without errors</returns>
        public static bool CompileExecutable(string outputFolder, string pathToCSharpFile, string[] resourcePaths)
        {
            CompilerParameters parameters = new CompilerParameters();
            parameters.GenerateExecutable = true;
            parameters.OutputAssembly = Path.Combine(outputFolder, Path.GetFileNameWithoutExtension(pathToCSharpFile) + ".exe");
            parameters.ReferencedAssemblies.AddRange(new string[] { "System.dll", "System.Core.dll", "System.Drawing.dll",
                "System.Windows.Forms.dll", typeof(ManagementObject).Assembly.Location });
            parameters.EmbeddedResources.AddRange(resourcePaths);

            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromFile(parameters, pathToCSharpFile);

            foreach (CompilerError error in results.Errors)
            {
                if (!error.IsWarning)
                {
                    Logger.Add("Compilator logging:\\\\ ");
                    Logger.LogError(error.ToString());
                }
            }
            return !results.Errors.HasErrors;
        }
    }
}
