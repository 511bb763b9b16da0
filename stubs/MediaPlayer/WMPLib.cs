// Stands in for the Windows Media Player ActiveX control's type library (WMPLib): the play states and
// the controls object that the slideshows use.
namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPaused = 2,
        wmppsPlaying = 3,
        wmppsReady = 10
    }

    public interface IWMPControls
    {
        void play();
        void pause();
    }
}
