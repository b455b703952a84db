/*
 * Session record under an API key, holding the key link, a secret with its salt and iteration
 * count, and a nullable deletion date.
 */
using System;

namespace CYTARIX.Client.Model.Api
{
	public class ApiSession : CYTARIX.Data.Base.IDeletedDate
	{
		public string KeyID
		{
			get;
			set;
		}

		public ApiKey Key
		{
			get;
			set;
		}

		public string Secret
		{
			get;
			set;
		}

		public byte[] Salt
		{
			get;
			set;
		}

		public int Iterations
		{
			get;
			set;
		}

		public DateTime? DeletedDate
		{
			get;
			set;
		}
	}
}
