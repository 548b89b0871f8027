// Stand-in for the AutoCAD .NET API (Autodesk.AutoCAD.Runtime): only the members the plug-in calls.
// AutoCAD itself can't run here; the host program in stubs/Host plays its part.
using System;
using System.IO;

namespace Autodesk.AutoCAD.Runtime
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        public string GlobalName { get; private set; }
    }

    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }

    public enum ErrorStatus
    {
        OK,
        NullObjectId,
        WasErased,
        KeyNotFound,
        InvalidInput,
        FileNotFound,
        FilerError,
        DwgNeedsRecovery,
        FileSharingViolation,
        NotImplementedYet
    }

    public class Exception : System.Exception
    {
        public Exception(ErrorStatus errorStatus)
            : base("e" + errorStatus)
        {
            ErrorStatus = errorStatus;
        }

        public ErrorStatus ErrorStatus { get; private set; }
    }

    /// <summary>
    /// The status-line meter; the stand-in writes it to standard output.
    /// </summary>
    public class ProgressMeter : IDisposable
    {
        private int limit;

        public void Start(string displayString)
        {
            Console.Write("\n" + displayString + " ");
        }

        public void SetLimit(int max)
        {
            limit = max;
        }

        public void MeterProgress()
        {
            Console.Write(".");
        }

        public void Stop()
        {
            Console.WriteLine(limit > 0 ? " " + limit : "");
        }

        public void Dispose()
        {
        }
    }

    public class RXClass
    {
        internal RXClass(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>
        /// The class name without its AcDb prefix, upper-cased (AcDbLayerTableRecord gives LAYERTABLERECORD).
        /// </summary>
        public string DxfName
        {
            get { return (Name.StartsWith("AcDb") ? Name.Substring(4) : Name).ToUpperInvariant(); }
        }
    }

    public static class SystemObjects
    {
        private static readonly DynamicLinker linker = new DynamicLinker();

        public static DynamicLinker DynamicLinker
        {
            get { return linker; }
        }
    }

    /// <summary>
    /// The host's module loader. Native modules can't load here: a module file found beside the host
    /// counts as loaded, any other fails with eFileNotFound.
    /// </summary>
    public class DynamicLinker
    {
        public void LoadModule(string fileName, bool printIt, bool asApp)
        {
            if (!File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName)))
            {
                throw new Exception(ErrorStatus.FileNotFound);
            }
            if (printIt)
            {
                Console.WriteLine("Loaded " + fileName);
            }
        }
    }
}
