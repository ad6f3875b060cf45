/*
 * Extracts zip archives through the Ionic.Zip library, loaded at run time rather than referenced
 * at build time. Initialize loads data\Ionic.Zip.Reduced.dll once and caches it in _asm. IsZipFile
 * and Unzip each call Initialize first, then find ZipFile's static IsZipFile or Read method by
 * reflection and invoke it.
 */
using System;
using System.IO;
using System.Reflection;

namespace Config
{
    public class UnzipUtil
    {
        private static Assembly _asm;

        private static void Initialize()
        {
            if (_asm != null)
            {
                return;
            }
            // The path is built from the current working directory, not the executable's folder,
            // so starting the program from elsewhere makes this lookup fail.
            string ioDll = string.Format("{0}\\data\\Ionic.Zip.Reduced.dll", Directory.GetCurrentDirectory());
            if (File.Exists(ioDll))
            {
                // A load failure and a missing file both surface as ConfigException, whose message
                // Program.Main shows to the user.
                try
                {
                    _asm = Assembly.LoadFile(ioDll);
                }
                catch (Exception ex)
                {
                    throw new ConfigException("Load Error.", ex);
                }
            }
            else
            {
                throw new ConfigException("File Not Found:" + ioDll);
            }
        }

        public static bool IsZipFile(string filePath)
        {
            Initialize();
            Type zipFileClass = _asm.GetType("Ionic.Zip.ZipFile");
            MethodInfo isZipFileMethod = GetMethod(zipFileClass, "IsZipFile", new Type[] {typeof(string)}, BindingFlags.Static | BindingFlags.Public);
            return (bool)isZipFileMethod.Invoke(null, new object[] { filePath });
        }

        public static void Unzip(string filePath, string outDir)
        {
            Initialize();
            Type zipFileClass = _asm.GetType("Ionic.Zip.ZipFile");
            MethodInfo readMethod = GetMethod(zipFileClass, "Read", new Type[] {typeof(string)}, BindingFlags.Static | BindingFlags.Public);
            object zipFile = readMethod.Invoke(null, new object[] {filePath});
            // ZipFile implements IDisposable, so the archive is closed once extraction ends, even
            // when ExtractAll throws.
            using ((IDisposable)zipFile)
            {
                Type zipInstanceClass = zipFile.GetType();
                MethodInfo extractAllMethod = GetMethod(zipInstanceClass, "ExtractAll", new Type[] {typeof(string)}, BindingFlags.Instance | BindingFlags.Public);
                extractAllMethod.Invoke(zipFile, new object[] { outDir });
            }
        }
        
        /// <summary>
        /// Returns the first public method with the given name whose parameter types equal
        /// parameterTypes exactly and in order. Derived or assignable types do not match, and null
        /// comes back when nothing fits.
        /// </summary>
        private static MethodInfo GetMethod(Type type, string methodName, Type[] parameterTypes, BindingFlags bindingFlags)
        {
            MethodInfo result = null;

            MethodInfo[] methods = type.GetMethods(bindingFlags);
            foreach (MethodInfo method in methods)
            {
                if (method.Name == methodName)
                {
                    ParameterInfo[] parameterInfos = method.GetParameters();

                    if (parameterInfos.Length == parameterTypes.Length)
                    {
                        bool match = true;
                        for(int i=0;i<parameterInfos.Length;i++){
                            if(parameterInfos[i].ParameterType != parameterTypes[i]){
                                match = false;
                                break;
                            }
                        }
                        if(match){
                            result = method;
                            break;
                        }
                    }
                }
            }
            return result;
        }
    }
}
