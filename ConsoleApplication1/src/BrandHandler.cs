/*
 * Declares a callback type that receives a single SqlDAL BrandInfo.
 */
using SqlDAL;

namespace ConsoleApplication1
{
    public delegate void BrandHandler(BrandInfo brand);
}
