/*
 * Binds DateTime and DateTime? action parameters from request values. The provider returns this
 * binder only for those two types. The binder parses the first submitted value with invariant
 * culture and turns results marked as UTC into local time.
 */
using System.Globalization;
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace SOLRETOR.SELNOTIA.API.Bindings
{
	public class CustomDateTimeModelBinder : IModelBinder
	{
		public Task BindModelAsync(ModelBindingContext bindingContext)
		{
			if (bindingContext == null)
				throw new ArgumentNullException(nameof(bindingContext));

			string modelName = bindingContext.ModelName;

			// Değeri al
			var valueProviderResult = bindingContext.ValueProvider.GetValue(modelName);

			// If no value was submitted, Result stays unset and the parameter keeps its default.
			if (valueProviderResult == ValueProviderResult.None)
				return Task.CompletedTask;

			// Model state'e değer ekle
			bindingContext.ModelState.SetModelValue(modelName, valueProviderResult);

			var value = valueProviderResult.FirstValue;

			// An empty value is still recorded in ModelState, but nothing is bound.
			if (string.IsNullOrEmpty(value))
				return Task.CompletedTask;

			try
			{
				// Tarihi parse et
				var parsedDate = DateTime.Parse(value, CultureInfo.InvariantCulture);

				// Kind UTC ise yerel saate çevir
				if (parsedDate.Kind == DateTimeKind.Utc)
				{
					// A value ending in Z parses with Kind Utc and is shifted to local time. A
					// value with no offset stays Unspecified and is left unchanged.
					parsedDate = parsedDate.ToLocalTime();
				}

				bindingContext.Result = ModelBindingResult.Success(parsedDate);
			}
			catch (Exception ex)
			{
				// A parse failure becomes a model error instead of an exception, so validation
				// reports it for this parameter.
				bindingContext.ModelState.TryAddModelError(modelName, ex, bindingContext.ModelMetadata);
			}

			return Task.CompletedTask;
		}
	}

	public class CustomDateTimeModelBinderProvider : IModelBinderProvider
	{
		public IModelBinder? GetBinder(ModelBinderProviderContext context)
		{
			if (context == null)
				throw new ArgumentNullException(nameof(context));

			if (context.Metadata.ModelType == typeof(DateTime) ||
				context.Metadata.ModelType == typeof(DateTime?))
			{
				return new CustomDateTimeModelBinder();
			}

			// Returning null lets the next provider in the list choose a binder for every other
			// type.
			return null;
		}
	}
}
