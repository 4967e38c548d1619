/*
 * Wraps a LiteDB collection of ILiteDbModel documents keyed by DocumentId. Its insert, update,
 * delete, index and query calls log any exception and return default, false or null instead of
 * throwing. A Guid.Empty DocumentId marks an unsaved item: InsertOrUpdate inserts such an item
 * under a new Guid and updates any other.
 */
using System;
using System.Linq;
using LiteDB;
using System.Linq.Expressions;
using System.Collections.Generic;
using Apply.Core.Models.Database.Interfaces;
using Apply.Base.Services.Interfaces;
using System.Diagnostics.CodeAnalysis;

namespace Apply.Base.Services;

[ExcludeFromCodeCoverage]
public class Repository<T> : IRepository<T> where T : ILiteDbModel
{
	private readonly ILiteCollection<T> _collection;
	private readonly ILoggingService _loggingService;

	public Repository(
		IDatabaseContext databaseContext,
		ILoggingService loggingService)
	{
		_loggingService = loggingService;
		_collection = databaseContext.GetCollection<T>();

		// Registers DocumentId as the id on the global BsonMapper, which affects every mapping of
		// T, and repeats the registration each time an instance is built.
		BsonMapper.Global.Entity<T>()
			.Id(x => x.DocumentId);
	}

	public bool EnsureIndex<TK>(Expression<Func<T, TK>> expression)
	{
		try
		{
			return _collection.EnsureIndex(expression);
		}
		catch (Exception e)
		{
			_loggingService.Log(e);
			return false;
		}
	}

	public T InsertOrUpdate(T item)
	{
		try
		{
			return Equals(item.DocumentId, Guid.Empty)
				? Insert(item)
				: Update(item);
		}
		catch (Exception e)
		{
			_loggingService.Log(e);
			return default;
		}
	}

	public T Insert(T item)
	{
		try
		{
			// The id is assigned here even if the caller set one, so Insert always stores a new
			// document; the item keeps the new id even if the insert fails.
			item.DocumentId = Guid.NewGuid();

			var id = _collection.Insert(item);

			// A null id from the collection counts as failure and returns default.
			return (id is not null && id != BsonValue.Null)
				? item
				: default;
		}
		catch (Exception e)
		{
			_loggingService.Log(e);
			return default;
		}
	}

	public T Update(T item)
	{
		try
		{
			// Update returns false when no document has the item's DocumentId, so the caller gets
			// default instead of the item.
			return _collection.Update(item)
				? item
				: default;
		}
		catch (Exception e)
		{
			_loggingService.Log(e);
			return default;
		}
	}

	public bool Delete(Guid id)
	{
		try
		{
			// Guid.Empty is never passed to the collection and counts as a failed delete.
			return Equals(id, Guid.Empty) is false
				&& _collection.Delete(id);
		}
		catch (Exception e)
		{
			_loggingService.Log(e);
			return false;
		}
	}

	public bool Delete(IList<Guid> ids)
	{
		try
		{
			if (ids is null || ids.Count is 0)
			{
				return false;
			}

			var success = true;

			foreach (var id in ids)
			{
				// The &= keeps going after a failure, so every id is tried and the result is true
				// only if all deletes succeed; ids [a, Guid.Empty, b] delete a and b and return
				// false.
				success &= Delete(id);
			}

			return success;
		}
		catch (Exception e)
		{
			_loggingService.Log(e);
			return false;
		}
	}

	public IList<T> Get()
	{
		try
		{
			// Loads every document at once; an empty collection yields an empty array and an error
			// yields null.
			return _collection.FindAll()?.ToArray();
		}
		catch (Exception e)
		{
			_loggingService.Log(e);
			return null;
		}
	}

	public T Get(Expression<Func<T, bool>> predicate)
	{
		try
		{
			// Returns the first match, or default when nothing matches.
			return _collection.FindOne(predicate);
		}
		catch (Exception e)
		{
			_loggingService.Log(e);
			return default;
		}
	}
}
