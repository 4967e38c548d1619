/*
 * Produces a LiteDB LiteDatabase instance on request.
 */
using LiteDB;

namespace Apply.Base.Services.Interfaces
{
    public interface ILiteDbFactory
    {
        LiteDatabase GetDatabase();
    }
}
