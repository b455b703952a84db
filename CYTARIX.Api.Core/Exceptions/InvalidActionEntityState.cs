/*
 * Exception carrying the entity whose state made a requested action invalid, plus the message and
 * optional inner exception passed to ApiException.
 */
using System;
using System.Runtime.Serialization;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

public class InvalidActionEntityState<TEntity> : ApiException where TEntity : class
{
	public TEntity Entity { get; set; }
	
	/// <summary>
	/// Entity stays null unless set afterwards.
	/// </summary>
	public InvalidActionEntityState()
	{
	}

	public InvalidActionEntityState(TEntity entity, string message) : base(message)
	{
		Entity = entity;
	}

	public InvalidActionEntityState(TEntity entity, string message, Exception innerException) : base(message, innerException)
	{
		Entity = entity;
	}

	/// <summary>
	/// Entity is not read from info, so it is null after deserialization.
	/// </summary>
	protected InvalidActionEntityState(SerializationInfo info, StreamingContext context) : base(info, context)
	{
	}
}
