// Stands in for the Windows API Code Pack shell property system: the strongly-typed property groups
// (ShellProperties.System and its GPS, Image and Photo groups), with the properties the program reads
// or writes. Each property is named "System.<group>.<name>" and is read from the file when asked for.
using System;
using System.Runtime.CompilerServices;
using Microsoft.WindowsAPICodePack.Shell;

namespace Microsoft.WindowsAPICodePack.Shell.PropertySystem
{
    /// <summary>
    /// Gives each property a canonical name made of its group's prefix and the name of the member
    /// that asks for it, and hands out new group and property objects on every access, which read
    /// nothing from the file until Value is used; the real Code Pack identifies these properties by
    /// property key and keeps each group and property object once it has made it.
    /// </summary>
    public abstract class PropertyGroup
    {
        internal readonly ShellObject Owner;
        private readonly string prefix;

        internal PropertyGroup(ShellObject owner, string prefix)
        {
            Owner = owner;
            this.prefix = prefix;
        }

        /// <summary>
        /// With the name left out, the compiler passes the calling getter's own name, so
        /// GPS.Latitude asks for "System.GPS.Latitude"; renaming a member here changes the name
        /// looked up in the file, which the real library's property keys do not depend on.
        /// </summary>
        protected ShellProperty<T> P<T>([CallerMemberName] string name = null)
        {
            return new ShellProperty<T>(Owner, prefix + name);
        }
    }

    public class SystemProperties : PropertyGroup
    {
        internal SystemProperties(ShellObject owner) : base(owner, "System.") { }
        /// <summary>
        /// Each access builds a new group, where the real library creates the group once and
        /// returns that same object afterwards.
        /// </summary>
        public GPSProperties GPS => new GPSProperties(Owner);
        public ImageProperties Image => new ImageProperties(Owner);
        public PhotoProperties Photo => new PhotoProperties(Owner);
        public ShellProperty<string[]> Author => P<string[]>();
        public ShellProperty<string> Comment => P<string>();
        public ShellProperty<string> Company => P<string>();
        public ShellProperty<string> Copyright => P<string>();
        public ShellProperty<DateTime?> DateAccessed => P<DateTime?>();
        public ShellProperty<DateTime?> DateAcquired => P<DateTime?>();
        public ShellProperty<DateTime?> DateArchived => P<DateTime?>();
        public ShellProperty<DateTime?> DateCompleted => P<DateTime?>();
        public ShellProperty<DateTime?> DateCreated => P<DateTime?>();
        public ShellProperty<DateTime?> DateImported => P<DateTime?>();
        public ShellProperty<DateTime?> DateModified => P<DateTime?>();
        public ShellProperty<string> FileName => P<string>();
        public ShellProperty<ushort?> FlagColor => P<ushort?>();
        public ShellProperty<int?> Importance => P<int?>();
        public ShellProperty<string[]> Keywords => P<string[]>();
        public ShellProperty<string[]> Kind => P<string[]>();
        public ShellProperty<string> Language => P<string>();
        public ShellProperty<uint?> SimpleRating => P<uint?>();
        public ShellProperty<string> Subject => P<string>();
        public ShellProperty<string> Title => P<string>();
        public ShellProperty<string> Trademarks => P<string>();
    }

    public class GPSProperties : PropertyGroup
    {
        internal GPSProperties(ShellObject owner) : base(owner, "System.GPS.") { }
        public ShellProperty<double?> Altitude => P<double?>();
        public ShellProperty<uint?> AltitudeDenominator => P<uint?>();
        public ShellProperty<uint?> AltitudeNumerator => P<uint?>();
        public ShellProperty<byte?> AltitudeRef => P<byte?>();
        public ShellProperty<string> AreaInformation => P<string>();
        public ShellProperty<double?> DOP => P<double?>();
        public ShellProperty<uint?> DOPDenominator => P<uint?>();
        public ShellProperty<uint?> DOPNumerator => P<uint?>();
        public ShellProperty<DateTime?> Date => P<DateTime?>();
        public ShellProperty<double?> DestBearing => P<double?>();
        public ShellProperty<uint?> DestBearingDenominator => P<uint?>();
        public ShellProperty<uint?> DestBearingNumerator => P<uint?>();
        public ShellProperty<string> DestBearingRef => P<string>();
        public ShellProperty<double?> DestDistance => P<double?>();
        public ShellProperty<uint?> DestDistanceDenominator => P<uint?>();
        public ShellProperty<uint?> DestDistanceNumerator => P<uint?>();
        public ShellProperty<string> DestDistanceRef => P<string>();
        public ShellProperty<double[]> DestLatitude => P<double[]>();
        public ShellProperty<uint[]> DestLatitudeDenominator => P<uint[]>();
        public ShellProperty<uint[]> DestLatitudeNumerator => P<uint[]>();
        public ShellProperty<string> DestLatitudeRef => P<string>();
        public ShellProperty<double[]> DestLongitude => P<double[]>();
        public ShellProperty<uint[]> DestLongitudeDenominator => P<uint[]>();
        public ShellProperty<uint[]> DestLongitudeNumerator => P<uint[]>();
        public ShellProperty<string> DestLongitudeRef => P<string>();
        public ShellProperty<ushort?> Differential => P<ushort?>();
        public ShellProperty<double?> ImgDirection => P<double?>();
        public ShellProperty<uint?> ImgDirectionDenominator => P<uint?>();
        public ShellProperty<uint?> ImgDirectionNumerator => P<uint?>();
        public ShellProperty<string> ImgDirectionRef => P<string>();
        public ShellProperty<double[]> Latitude => P<double[]>();
        public ShellProperty<uint[]> LatitudeDenominator => P<uint[]>();
        public ShellProperty<uint[]> LatitudeNumerator => P<uint[]>();
        public ShellProperty<string> LatitudeRef => P<string>();
        public ShellProperty<double[]> Longitude => P<double[]>();
        public ShellProperty<uint[]> LongitudeDenominator => P<uint[]>();
        public ShellProperty<uint[]> LongitudeNumerator => P<uint[]>();
        public ShellProperty<string> LongitudeRef => P<string>();
        public ShellProperty<string> MapDatum => P<string>();
        public ShellProperty<string> MeasureMode => P<string>();
        public ShellProperty<string> ProcessingMethod => P<string>();
        public ShellProperty<string> Satellites => P<string>();
        public ShellProperty<double?> Speed => P<double?>();
        public ShellProperty<uint?> SpeedDenominator => P<uint?>();
        public ShellProperty<uint?> SpeedNumerator => P<uint?>();
        public ShellProperty<string> SpeedRef => P<string>();
        public ShellProperty<string> Status => P<string>();
        public ShellProperty<double?> Track => P<double?>();
        public ShellProperty<uint?> TrackDenominator => P<uint?>();
        public ShellProperty<uint?> TrackNumerator => P<uint?>();
        public ShellProperty<string> TrackRef => P<string>();
        public ShellProperty<byte[]> VersionID => P<byte[]>();
    }

    public class ImageProperties : PropertyGroup
    {
        internal ImageProperties(ShellObject owner) : base(owner, "System.Image.") { }
        public ShellProperty<uint?> BitDepth => P<uint?>();
        public ShellProperty<ushort?> ColorSpace => P<ushort?>();
        public ShellProperty<double?> CompressedBitsPerPixel => P<double?>();
        public ShellProperty<uint?> CompressedBitsPerPixelDenominator => P<uint?>();
        public ShellProperty<uint?> CompressedBitsPerPixelNumerator => P<uint?>();
        public ShellProperty<ushort?> Compression => P<ushort?>();
        public ShellProperty<string> CompressionText => P<string>();
        public ShellProperty<string> Dimensions => P<string>();
        public ShellProperty<double?> HorizontalResolution => P<double?>();
        public ShellProperty<uint?> HorizontalSize => P<uint?>();
        public ShellProperty<string> ImageID => P<string>();
        public ShellProperty<short?> ResolutionUnit => P<short?>();
        public ShellProperty<double?> VerticalResolution => P<double?>();
        public ShellProperty<uint?> VerticalSize => P<uint?>();
    }

    public class PhotoProperties : PropertyGroup
    {
        internal PhotoProperties(ShellObject owner) : base(owner, "System.Photo.") { }
        public ShellProperty<double?> Aperture => P<double?>();
        public ShellProperty<uint?> ApertureDenominator => P<uint?>();
        public ShellProperty<uint?> ApertureNumerator => P<uint?>();
        public ShellProperty<double?> Brightness => P<double?>();
        public ShellProperty<int?> BrightnessDenominator => P<int?>();
        public ShellProperty<int?> BrightnessNumerator => P<int?>();
        public ShellProperty<string> CameraManufacturer => P<string>();
        public ShellProperty<string> CameraModel => P<string>();
        public ShellProperty<string> CameraSerialNumber => P<string>();
        public ShellProperty<uint?> Contrast => P<uint?>();
        public ShellProperty<string> ContrastText => P<string>();
        public ShellProperty<DateTime?> DateTaken => P<DateTime?>();
        public ShellProperty<double?> DigitalZoom => P<double?>();
        public ShellProperty<uint?> DigitalZoomDenominator => P<uint?>();
        public ShellProperty<uint?> DigitalZoomNumerator => P<uint?>();
        public ShellProperty<string> EXIFVersion => P<string>();
        public ShellProperty<string[]> Event => P<string[]>();
        public ShellProperty<double?> ExposureBias => P<double?>();
        public ShellProperty<int?> ExposureBiasDenominator => P<int?>();
        public ShellProperty<int?> ExposureBiasNumerator => P<int?>();
        public ShellProperty<double?> ExposureIndex => P<double?>();
        public ShellProperty<uint?> ExposureIndexDenominator => P<uint?>();
        public ShellProperty<uint?> ExposureIndexNumerator => P<uint?>();
        public ShellProperty<uint?> ExposureProgram => P<uint?>();
        public ShellProperty<string> ExposureProgramText => P<string>();
        public ShellProperty<double?> ExposureTime => P<double?>();
        public ShellProperty<uint?> ExposureTimeDenominator => P<uint?>();
        public ShellProperty<uint?> ExposureTimeNumerator => P<uint?>();
        public ShellProperty<double?> FNumber => P<double?>();
        public ShellProperty<uint?> FNumberDenominator => P<uint?>();
        public ShellProperty<uint?> FNumberNumerator => P<uint?>();
        public ShellProperty<byte?> Flash => P<byte?>();
        public ShellProperty<double?> FlashEnergy => P<double?>();
        public ShellProperty<uint?> FlashEnergyDenominator => P<uint?>();
        public ShellProperty<uint?> FlashEnergyNumerator => P<uint?>();
        public ShellProperty<string> FlashManufacturer => P<string>();
        public ShellProperty<string> FlashModel => P<string>();
        public ShellProperty<string> FlashText => P<string>();
        public ShellProperty<double?> FocalLength => P<double?>();
        public ShellProperty<uint?> FocalLengthDenominator => P<uint?>();
        public ShellProperty<ushort?> FocalLengthInFilm => P<ushort?>();
        public ShellProperty<uint?> FocalLengthNumerator => P<uint?>();
        public ShellProperty<double?> FocalPlaneXResolution => P<double?>();
        public ShellProperty<uint?> FocalPlaneXResolutionDenominator => P<uint?>();
        public ShellProperty<uint?> FocalPlaneXResolutionNumerator => P<uint?>();
        public ShellProperty<double?> FocalPlaneYResolution => P<double?>();
        public ShellProperty<uint?> FocalPlaneYResolutionDenominator => P<uint?>();
        public ShellProperty<uint?> FocalPlaneYResolutionNumerator => P<uint?>();
        public ShellProperty<double?> GainControl => P<double?>();
        public ShellProperty<uint?> GainControlDenominator => P<uint?>();
        public ShellProperty<uint?> GainControlNumerator => P<uint?>();
        public ShellProperty<string> GainControlText => P<string>();
        public ShellProperty<uint?> ISOSpeed => P<uint?>();
        public ShellProperty<string> LensManufacturer => P<string>();
        public ShellProperty<string> LensModel => P<string>();
        public ShellProperty<uint?> LightSource => P<uint?>();
        public ShellProperty<byte[]> MakerNote => P<byte[]>();
        public ShellProperty<ulong?> MakerNoteOffset => P<ulong?>();
        public ShellProperty<double?> MaxAperture => P<double?>();
        public ShellProperty<uint?> MaxApertureDenominator => P<uint?>();
        public ShellProperty<uint?> MaxApertureNumerator => P<uint?>();
        public ShellProperty<ushort?> MeteringMode => P<ushort?>();
        public ShellProperty<string> MeteringModeText => P<string>();
        public ShellProperty<ushort?> Orientation => P<ushort?>();
        public ShellProperty<string> OrientationText => P<string>();
        public ShellProperty<string[]> PeopleNames => P<string[]>();
        public ShellProperty<ushort?> PhotometricInterpretation => P<ushort?>();
        public ShellProperty<string> PhotometricInterpretationText => P<string>();
        public ShellProperty<uint?> ProgramMode => P<uint?>();
        public ShellProperty<string> ProgramModeText => P<string>();
        public ShellProperty<string> RelatedSoundFile => P<string>();
        public ShellProperty<uint?> Saturation => P<uint?>();
        public ShellProperty<string> SaturationText => P<string>();
        public ShellProperty<uint?> Sharpness => P<uint?>();
        public ShellProperty<string> SharpnessText => P<string>();
        public ShellProperty<double?> ShutterSpeed => P<double?>();
        public ShellProperty<int?> ShutterSpeedDenominator => P<int?>();
        public ShellProperty<int?> ShutterSpeedNumerator => P<int?>();
        public ShellProperty<double?> SubjectDistance => P<double?>();
        public ShellProperty<uint?> SubjectDistanceDenominator => P<uint?>();
        public ShellProperty<uint?> SubjectDistanceNumerator => P<uint?>();
        public ShellProperty<string[]> TagViewAggregate => P<string[]>();
        public ShellProperty<bool?> TranscodedForSync => P<bool?>();
        public ShellProperty<uint?> WhiteBalance => P<uint?>();
        public ShellProperty<string> WhiteBalanceText => P<string>();
    }
}
