/*
 * Runs a fixed sequence of Palette calls when the host loads this extension, passing false to each
 * and an extra 0 to PaletteTech.
 */
using Teigha.Runtime;

namespace SplitPalette;
internal class LoadPaletteOnAcadStarted : IExtensionApplication
{
    void IExtensionApplication.Initialize()
    {
        Palette.PalettePlan(false);
        Palette.PaletteProfil(false);
        Palette.PalettePlanProf(false);
        Palette.PaletteCross(false);
        Palette.PaletteNadzem(false);        
        Palette.PaletteTech(false, 0);
        Palette.Palette3D(false);
        Palette.PaletteForZone(false);
        Palette.PaletteDrawing(false);
        Palette.PaletteInquiry(false);
        Palette.PaletteGeo(false);
        Palette.PaletteSp(false);
        Palette.PaletteSet(false);
        Palette.PaletteSetPrj(false);
    }

    /// <summary>
    /// The host calls this at unload; it is empty, so nothing done in Initialize is reversed here.
    /// </summary>
    void IExtensionApplication.Terminate()
    {

    }
}
