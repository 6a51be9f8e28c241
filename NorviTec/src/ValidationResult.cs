using System.Collections.Generic;

namespace NorviTec
{
	/// <summary>
	/// Výsledek kontroly dokumentu: chyby a varování. The lists are kept as given, because the
	/// grids bind them and MainF casts their DataSource back to List&lt;ValidationError&gt;.
	/// </summary>
	public class ValidationResult
	{
		public List<ValidationError> Errors { get; private set; }
		public List<ValidationError> Warnings { get; private set; }

		public int CountErrors { get { return Errors.Count; } }
		public int CountWarnings { get { return Warnings.Count; } }
		public int CountAll { get { return CountErrors + CountWarnings; } }

		public ValidationResult(List<ValidationError> errors, List<ValidationError> warnings)
		{
			Errors = errors;
			Warnings = warnings;
		}
	}
}
