/*
 * Lists FE6, FE7 and FE8 as 0 to 2; Unknown implicitly takes 3.
 */
namespace GBAFE_Tilesets
{
    enum FEVersion
    {
        FE6 = 0,
        FE7 = 1,
        FE8 = 2,
		Unknown
    }
}
