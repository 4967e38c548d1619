/*
 * Generic storage contract for one model type T that must implement ILiteDbModel. Records are
 * deleted by Guid, and queries and indexes are described with expression trees.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Apply.Core.Models.Database.Interfaces;

namespace Apply.Base.Services.Interfaces
{
    public interface IRepository<T> where T : ILiteDbModel
    {
        #region COLLECTION
        /// <summary>
        /// The lambda selects the member of T to index, and TK is that member's type.
        /// </summary>
        bool EnsureIndex<TK>(Expression<Func<T, TK>> expression);
        #endregion

        #region INSERT
        T InsertOrUpdate(T item);
        T Insert(T item);
        #endregion

        #region UPDATE
        T Update(T item);
        #endregion

        #region DELETE
        bool Delete(Guid id);
        bool Delete(IList<Guid> ids);
        #endregion

        #region SELECT
        IList<T> Get();
        T Get(Expression<Func<T, bool>> predicate);
        #endregion
    }
}
