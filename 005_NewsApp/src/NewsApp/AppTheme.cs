/*
 * Lists the visual themes and layouts the app can use; members take default values counting up
 * from zero in declaration order, so inserting a member shifts the numbers of all later ones.
 */
namespace NewsApp
{
    public enum AppTheme
    {
        Everest,
        Nebelhorn,
        Rows,
        Kilimanjaro,
        Theme4,
        WideBlockLayout,
        ThreeBlockLayout,
        SingleElementLayout,
        HeroLayout,
        MagazineWhite,
        MagazinePhoto,
        Cards,
        Dark,
        Darkblue,
        FaceToFace,
        Illustration,
        NasaWorldview,
        Red_Obdania,
    }	
}
