// Stands in for the Windows API Code Pack shell property system (ShellObject, its property store and
// property writer), which asks the Windows shell. Here a property is read from the file itself when it is
// asked for, and writes are saved into the file when the writer is disposed (PhotoTags.cs does both).
using System;
using System.IO;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;

namespace Microsoft.WindowsAPICodePack.Shell
{
    public class ShellObject
    {
        internal readonly string Path;

        private ShellObject(string path)
        {
            Path = path;
        }

        /// <summary>Throws, as the shell does, when the path names no file or folder.</summary>
        public static ShellObject FromParsingName(string parsingName)
        {
            if (!File.Exists(parsingName) && !Directory.Exists(parsingName))
                throw new FileNotFoundException("The file was not found.", parsingName);
            return new ShellObject(parsingName);
        }

        public ShellProperties Properties
        {
            get { return new ShellProperties(this); }
        }
    }
}

namespace Microsoft.WindowsAPICodePack.Shell.PropertySystem
{
    public enum PropertyDescriptionFormat
    {
        Default = 0,
        None = 0
    }

    public interface IShellProperty
    {
        string CanonicalName { get; }
        object ValueAsObject { get; }
        string FormatForDisplay(PropertyDescriptionFormat format);
    }

    public class ShellProperty<T> : IShellProperty
    {
        private readonly ShellObject owner;

        internal ShellProperty(ShellObject owner, string canonicalName)
        {
            this.owner = owner;
            CanonicalName = canonicalName;
        }

        public string CanonicalName { get; private set; }

        /// <summary>Null (default) when the file does not hold the property.</summary>
        public T Value
        {
            get { return (T)PhotoTags.To(PhotoTags.Read(owner.Path, CanonicalName), typeof(T)); }
        }

        public object ValueAsObject
        {
            get { return Value; }
        }

        /// <summary>Both formats give the same text; an absent property gives "".</summary>
        public string FormatForDisplay(PropertyDescriptionFormat format)
        {
            return PhotoTags.Display(CanonicalName, Value);
        }
    }

    public class ShellProperties
    {
        private readonly ShellObject owner;

        internal ShellProperties(ShellObject owner)
        {
            this.owner = owner;
        }

        public SystemProperties System
        {
            get { return new SystemProperties(owner); }
        }

        public IShellProperty GetProperty(string canonicalName)
        {
            return new ShellProperty<object>(owner, canonicalName);
        }

        public ShellPropertyWriter GetPropertyWriter()
        {
            return new ShellPropertyWriter(owner);
        }
    }

    /// <summary>Collects writes and saves them into the file on Dispose.</summary>
    public class ShellPropertyWriter : IDisposable
    {
        private readonly PhotoTags.Writer writer;

        internal ShellPropertyWriter(ShellObject owner)
        {
            writer = new PhotoTags.Writer(owner.Path);
        }

        public void WriteProperty<T>(ShellProperty<T> shellProperty, T value)
        {
            writer.Write(shellProperty.CanonicalName, value);
        }

        /// <summary>The value is converted to the property's type, as the shell does ("3" for a rating).</summary>
        public void WriteProperty(IShellProperty shellProperty, object value)
        {
            writer.Write(shellProperty.CanonicalName, value);
        }

        public void Dispose()
        {
            writer.Save();
        }
    }
}

// Form1 names these namespaces in its using lines but uses nothing from them.
namespace Microsoft.WindowsAPICodePack.Dialogs
{
    internal static class NamespacePlaceholder { }
}

namespace Microsoft.WindowsAPICodePack.Controls.WindowsForms
{
    internal static class NamespacePlaceholder { }
}
