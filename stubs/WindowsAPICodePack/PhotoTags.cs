// Stands in for the Windows shell's property handlers behind the Windows API Code Pack property system:
// reads a property from the file itself and writes it back. File properties come from the file system;
// photo, image and GPS properties from the picture's EXIF and XMP tags, read and written with TagLibSharp.
// A property the file does not hold (or one with no tag behind it here) reads as null.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using TagLib.IFD;
using TagLib.IFD.Entries;

namespace Microsoft.WindowsAPICodePack.Shell.PropertySystem
{
    internal static class PhotoTags
    {
        // Windows keeps these in XMP under its own photo namespace; camera-made files may hold the
        // EXIF tags of the same meaning instead (serial number and lens, mapped below).
        private const string MsPhoto = "http://ns.microsoft.com/photo/1.0/";
        private static readonly string[] MsPhotoNames = { "CameraSerialNumber", "FlashManufacturer", "FlashModel", "LensManufacturer", "LensModel" };
        private const ushort XPSubject = 0x9C9F;

        // EXIF tag of each property: GPS keys in the GPS directory, the others in IFD0 or the EXIF directory.
        // "<key>Numerator" and "<key>Denominator" read the parts of the rational(s) of <key>.
        private static readonly Dictionary<string, ushort> Exif = new Dictionary<string, ushort>
        {
            { "GPS.VersionID", 0 }, { "GPS.LatitudeRef", 1 }, { "GPS.Latitude", 2 }, { "GPS.LongitudeRef", 3 },
            { "GPS.Longitude", 4 }, { "GPS.AltitudeRef", 5 }, { "GPS.Altitude", 6 }, { "GPS.Satellites", 8 },
            { "GPS.Status", 9 }, { "GPS.MeasureMode", 10 }, { "GPS.DOP", 11 }, { "GPS.SpeedRef", 12 },
            { "GPS.Speed", 13 }, { "GPS.TrackRef", 14 }, { "GPS.Track", 15 }, { "GPS.ImgDirectionRef", 16 },
            { "GPS.ImgDirection", 17 }, { "GPS.MapDatum", 18 }, { "GPS.DestLatitudeRef", 19 }, { "GPS.DestLatitude", 20 },
            { "GPS.DestLongitudeRef", 21 }, { "GPS.DestLongitude", 22 }, { "GPS.DestBearingRef", 23 },
            { "GPS.DestBearing", 24 }, { "GPS.DestDistanceRef", 25 }, { "GPS.DestDistance", 26 },
            { "GPS.ProcessingMethod", 27 }, { "GPS.AreaInformation", 28 }, { "GPS.Differential", 30 },
            { "Image.Compression", 0x0103 }, { "Image.HorizontalResolution", 0x011A }, { "Image.VerticalResolution", 0x011B },
            { "Image.ResolutionUnit", 0x0128 }, { "Image.CompressedBitsPerPixel", 0x9102 }, { "Image.ColorSpace", 0xA001 },
            { "Image.ImageID", 0xA420 },
            { "Photo.PhotometricInterpretation", 0x0106 }, { "Photo.Orientation", 0x0112 }, { "Photo.ExposureTime", 0x829A },
            { "Photo.FNumber", 0x829D }, { "Photo.ExposureProgram", 0x8822 }, { "Photo.ProgramMode", 0x8822 },
            { "Photo.ISOSpeed", 0x8827 }, { "Photo.EXIFVersion", 0x9000 }, { "Photo.ShutterSpeed", 0x9201 },
            { "Photo.Aperture", 0x9202 }, { "Photo.Brightness", 0x9203 }, { "Photo.ExposureBias", 0x9204 },
            { "Photo.MaxAperture", 0x9205 }, { "Photo.SubjectDistance", 0x9206 }, { "Photo.MeteringMode", 0x9207 },
            { "Photo.LightSource", 0x9208 }, { "Photo.Flash", 0x9209 }, { "Photo.FocalLength", 0x920A },
            { "Photo.RelatedSoundFile", 0xA004 }, { "Photo.FlashEnergy", 0xA20B }, { "Photo.FocalPlaneXResolution", 0xA20E },
            { "Photo.FocalPlaneYResolution", 0xA20F }, { "Photo.ExposureIndex", 0xA215 }, { "Photo.WhiteBalance", 0xA403 },
            { "Photo.DigitalZoom", 0xA404 }, { "Photo.FocalLengthInFilm", 0xA405 }, { "Photo.GainControl", 0xA407 },
            { "Photo.Contrast", 0xA408 }, { "Photo.Saturation", 0xA409 }, { "Photo.Sharpness", 0xA40A },
            { "Photo.CameraSerialNumber", 0xA431 }, { "Photo.LensManufacturer", 0xA433 }, { "Photo.LensModel", 0xA434 },
        };

        internal static object Read(string path, string key)
        {
            FileInfo fi = new FileInfo(path);
            switch (key)
            {
                case "System.FileName": return fi.Name;
                case "System.DateCreated": return fi.CreationTime;
                case "System.DateModified": return fi.LastWriteTime;
                case "System.DateAccessed": return fi.LastAccessTime;
            }
            using (TagLib.Image.File f = Open(path))
            {
                if (f == null)
                    return null;
                TagLib.Image.CombinedImageTag t = f.ImageTag;
                switch (key)
                {
                    case "System.Title": return t.Title;
                    case "System.Author": return t.Creator == null ? null : new[] { t.Creator };
                    case "System.Comment": return t.Comment;
                    case "System.Copyright": return t.Copyright;
                    case "System.Keywords":
                    case "System.Photo.TagViewAggregate": return t.Keywords.Length == 0 ? null : t.Keywords;
                    case "System.SimpleRating": return t.Rating;
                    case "System.Photo.DateTaken": return t.DateTime;
                    case "System.Photo.CameraManufacturer": return t.Make;
                    case "System.Photo.CameraModel": return t.Model;
                    case "System.Image.Dimensions": return f.Properties.PhotoWidth + " x " + f.Properties.PhotoHeight;
                    case "System.Image.HorizontalSize": return f.Properties.PhotoWidth;
                    case "System.Image.VerticalSize": return f.Properties.PhotoHeight;
                    case "System.Subject":
                        ByteVectorIFDEntry xp = t.Exif?.Structure.GetEntry(0, XPSubject) as ByteVectorIFDEntry;
                        return xp == null ? null : Encoding.Unicode.GetString(xp.Data.Data).TrimEnd('\0');
                    case "System.GPS.Date":
                        string d = t.Exif?.GPSIFD?.GetStringValue(0, 29);
                        return d == null ? null : (object)DateTime.ParseExact(d, "yyyy:MM:dd", CultureInfo.InvariantCulture);
                }
                string name = key.Substring(key.LastIndexOf('.') + 1);
                string x = MsPhotoNames.Contains(name) ? t.Xmp?.GetTextNode(MsPhoto, name) : null;
                return x ?? Entry(t.Exif, key.Substring("System.".Length));
            }
        }

        private static object Entry(IFDTag ifd, string key)
        {
            int part = key.EndsWith("Numerator") ? 1 : key.EndsWith("Denominator") ? 2 : 0;
            key = key.Substring(0, key.Length - (part == 1 ? 9 : part == 2 ? 11 : 0));
            ushort tag;
            if (ifd == null || !Exif.TryGetValue(key, out tag))
                return null;
            IFDEntry e = key.StartsWith("GPS.") ? ifd.GPSIFD?.GetEntry(0, tag) : ifd.Structure.GetEntry(0, tag) ?? ifd.ExifIFD?.GetEntry(0, tag);
            if (e == null)
                return null;
            object v = e is ByteVectorIFDEntry ? ((ByteVectorIFDEntry)e).Data.Data
                : e is UndefinedIFDEntry ? ((UndefinedIFDEntry)e).Data.Data
                : (e.GetType().GetProperty("Value") ?? e.GetType().GetProperty("Values"))?.GetValue(e);
            if (v is Rational[] || v is SRational[])
                return ((Array)v).Cast<object>().Select(r => Part(r, part)).ToArray();
            return Part(v, part);
        }

        // The value of a rational, or its numerator (part 1) or denominator (part 2); other values have no parts.
        private static object Part(object v, int part)
        {
            if (v is Rational)
            {
                Rational r = (Rational)v;
                return part == 1 ? r.Numerator : part == 2 ? r.Denominator : (object)((double)r.Numerator / r.Denominator);
            }
            if (v is SRational)
            {
                SRational r = (SRational)v;
                return part == 1 ? r.Numerator : part == 2 ? r.Denominator : (object)((double)r.Numerator / r.Denominator);
            }
            return part == 0 ? v : null;
        }

        /// <summary>The value as the property's type; a value that does not convert reads as null.</summary>
        internal static object To(object v, Type t)
        {
            if (v == null || t.IsInstanceOfType(v))
                return v;
            Type u = Nullable.GetUnderlyingType(t) ?? t;
            try
            {
                if (u.IsArray)
                {
                    // TagLib keeps the GPS version as the text "2 0 0 0".
                    Array a = v as Array ?? (v is string && u != typeof(string[]) ? ((string)v).Split(' ') : new[] { v });
                    Array r = Array.CreateInstance(u.GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++)
                        r.SetValue(To(a.GetValue(i), u.GetElementType()), i);
                    return r;
                }
                if (u == typeof(string) && v is byte[])
                    return Encoding.ASCII.GetString((byte[])v).TrimEnd('\0');
                return Convert.ChangeType(v, u, CultureInfo.CurrentCulture);
            }
            catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException)
            {
                return null;
            }
        }

        /// <summary>Display text as the shell gives it: lists joined by "; ", a few photo values with their units.</summary>
        internal static string Display(string key, object v)
        {
            if (v == null)
                return "";
            if (v is Array && !(v is string))
                return string.Join("; ", ((Array)v).Cast<object>().Select(o => Display("", o)));
            if (v is double)
            {
                double d = (double)v;
                switch (key)
                {
                    case "System.Photo.FNumber": return "f/" + d;
                    case "System.Photo.ExposureTime": return d < 1 ? "1/" + Math.Round(1 / d) + " sec." : d + " sec.";
                    case "System.Photo.FocalLength": return d + " mm";
                    case "System.Photo.ExposureBias": return (d > 0 ? "+" : "") + d + " step";
                }
            }
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        private static TagLib.Image.File Open(string path)
        {
            try
            {
                return TagLib.File.Create(path) as TagLib.Image.File;
            }
            catch (TagLib.UnsupportedFormatException)
            {
                return null;
            }
            catch (TagLib.CorruptFileException)
            {
                return null;
            }
        }

        /// <summary>Collects writes in the file's tags (XMP and EXIF both, where TagLib keeps a value in both) and saves them.</summary>
        internal class Writer
        {
            private readonly string path;
            private TagLib.Image.File f;

            internal Writer(string path)
            {
                this.path = path;
            }

            internal void Write(string key, object v)
            {
                if (f == null)
                {
                    f = Open(path);
                    if (f == null)
                        throw new NotSupportedException("The file holds no picture tags that can be written.");
                    f.EnsureAvailableTags();
                }
                TagLib.Image.CombinedImageTag t = f.ImageTag;
                // An empty text removes the property.
                string s = v is string[] ? string.Join("; ", (string[])v) : Convert.ToString(v, CultureInfo.CurrentCulture);
                if (s == "")
                    s = null;
                string name = key.Substring(key.LastIndexOf('.') + 1);
                switch (key)
                {
                    case "System.Title": t.Title = s; break;
                    case "System.Author": t.Creator = s; break;
                    case "System.Comment": t.Comment = s; break;
                    case "System.Copyright": t.Copyright = s; break;
                    case "System.Keywords":
                        t.Keywords = s == null ? new string[0] : s.Split(';').Select(k => k.Trim()).Where(k => k != "").ToArray();
                        break;
                    case "System.SimpleRating": t.Rating = (uint?)To(s, typeof(uint?)); break;
                    case "System.Photo.DateTaken": t.DateTime = v is DateTime ? (DateTime)v : (DateTime?)To(s, typeof(DateTime?)); break;
                    case "System.Photo.CameraManufacturer": t.Make = s; break;
                    case "System.Photo.CameraModel": t.Model = s; break;
                    case "System.Subject":
                        if (s == null)
                            t.Exif.Structure.RemoveTag(0, XPSubject);
                        else
                            t.Exif.Structure.SetEntry(0, new ByteVectorIFDEntry(XPSubject, new TagLib.ByteVector(Encoding.Unicode.GetBytes(s + "\0"))));
                        break;
                    // In this stub, writing any key not handled above throws
                    // NotSupportedException, unless it is one of the five MsPhotoNames. That
                    // includes the EXIF camera values this class can read. The Windows photo
                    // property handler also writes camera values such as System.Photo.FNumber.
                    default:
                        if (!MsPhotoNames.Contains(name))
                            throw new NotSupportedException(key + " cannot be written.");
                        t.Xmp.SetTextNode(MsPhoto, name, s);
                        break;
                }
            }

            internal void Save()
            {
                if (f == null)
                    return;
                try
                {
                    // TagLib writes an EXIF block with no entries that it then reads back as corrupt.
                    if (f.ImageTag.Exif.Structure.Directories.All(d => d.Count == 0))
                        f.RemoveTags(TagLib.TagTypes.TiffIFD);
                    f.Save();
                }
                finally
                {
                    f.Dispose();
                    f = null;
                }
            }
        }
    }
}
