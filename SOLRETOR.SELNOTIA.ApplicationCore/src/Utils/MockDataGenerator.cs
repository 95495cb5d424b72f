/*
 * Fills objects with sample data by reflection. Simple properties get values built from the
 * property name and an index. Collection properties get two child items, and settable class
 * properties get new nested instances. CreateList and the public Fill both enter the recursion of
 * Fill, FillProperty and CreateInstance. That recursion shares a set of the types now being filled
 * and a depth counter, which stop cycles and deep nesting. Failing constructors and setters are
 * swallowed and leave those properties at their defaults.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Utils;

public static class MockDataGenerator
{
    private const int DefaultCount = 3;
    private const int ChildCollectionCount = 2;
    /// <summary>
    /// CreateInstance refuses complex objects deeper than 3: the top object is at 0, its children
    /// at 1, and anything at 4 stays null. Simple values are made at any depth.
    /// </summary>
    private const int MaxDepth = 3;

    public static List<T> CreateList<T>(int count = DefaultCount)
    {
        var items = new List<T>();
        for (var i = 1; i <= count; i++)
        {
            // The type test drops nulls, so the list can be shorter than count, e.g. empty for a T
            // with no parameterless constructor.
            if (CreateInstance(typeof(T), i, 0, []) is T item)
                items.Add(item);
        }

        return items;
    }

    public static void Fill(object instance, int index = 1)
    {
        if (instance is null)
            return;

        Fill(instance, index, 0, []);
    }

    private static object? CreateInstance(Type type, int index, int depth, HashSet<Type> path)
    {
        if (IsSimpleType(type))
            return CreateSimpleValue(type, type.Name, index);

        // A type that is already being filled higher up yields null, so a back reference such as
        // Parent.Child.Parent stays unset instead of recursing forever.
        if (!IsComplexType(type) || path.Contains(type) || depth > MaxDepth)
            return null;

        object? instance;
        try
        {
            instance = Activator.CreateInstance(type);
        }
        catch
        {
            return null;
        }

        if (instance is null)
            return null;

        Fill(instance, index, depth, path);
        return instance;
    }

    private static void Fill(object instance, int index, int depth, HashSet<Type> path)
    {
        var type = instance.GetType();
        // Only the types of the current ancestors stay in the set, because each type is removed
        // again on exit; siblings of the same type can still be created.
        path.Add(type);

        foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            // Indexers and write-only properties cannot be read or filled, so they are skipped.
            if (property.GetIndexParameters().Length > 0 ||
                property.GetGetMethod() is null)
                continue;

            try
            {
                // Errors are caught one property at a time, so one failing property does not stop
                // the rest.
                FillProperty(instance, property, index, depth, path);
            }
            catch
            {
            }
        }

        path.Remove(type);
    }

    private static void FillProperty(object instance, PropertyInfo property, int index, int depth, HashSet<Type> path)
    {
        var propertyType = property.PropertyType;
        var canSet = property.GetSetMethod() is not null;

        if (IsSimpleType(propertyType))
        {
            if (canSet)
                property.SetValue(instance, CreateSimpleValue(propertyType, property.Name, index));
            return;
        }

        var elementType = GetCollectionElementType(propertyType);
        if (elementType is not null)
        {
            // A settable property gets a fresh List of the element type that replaces its value; a
            // getter-only one has its existing list filled in place.
            var collection = canSet
                ? (IList?)Activator.CreateInstance(typeof(List<>).MakeGenericType(elementType))
                : property.GetValue(instance) as IList;

            // Add would fail on read-only or fixed-size lists, so those are left alone.
            if (collection is null || collection.IsReadOnly || collection.IsFixedSize)
                return;

            for (var i = 1; i <= ChildCollectionCount; i++)
            {
                // Children always use indexes 1 and 2 rather than the parent's index, so their
                // string properties read e.g. "Ad 1" and "Ad 2" under every parent.
                var item = CreateInstance(elementType, i, depth + 1, path);
                if (item is not null)
                    collection.Add(item);
            }

            if (canSet)
                property.SetValue(instance, collection);

            return;
        }

        // Getter-only complex properties keep whatever their constructor put there.
        if (canSet)
        {
            var complexValue = CreateInstance(propertyType, index, depth + 1, path);
            if (complexValue is not null)
                property.SetValue(instance, complexValue);
        }
    }

    private static object? CreateSimpleValue(Type type, string propertyName, int index)
    {
        var nonNullableType = Nullable.GetUnderlyingType(type) ?? type;

        // E.g. property Ad at index 2 gives "Ad 2"; for a top-level simple type the type name is
        // used, so CreateList<string>() yields "String 1" to "String 3".
        if (nonNullableType == typeof(string))
            return $"{propertyName} {index}";

        // Index 1 gives today's date and each further index one day later.
        if (nonNullableType == typeof(DateTime))
            return DateTime.Today.AddDays(index - 1);

        if (nonNullableType == typeof(decimal))
            return index * 10.25m;

        if (nonNullableType == typeof(double))
            return index * 10.25d;

        if (nonNullableType == typeof(float))
            return index * 10.25f;

        // Handles the remaining integer types, e.g. index 3 becomes (byte)3 or 3L.
        return Convert.ChangeType(index, nonNullableType);
    }

    private static bool IsSimpleType(Type type)
    {
        var nonNullableType = Nullable.GetUnderlyingType(type) ?? type;

        if (nonNullableType == typeof(string) ||
            nonNullableType == typeof(DateTime))
        {
            return true;
        }

        var typeCode = Type.GetTypeCode(nonNullableType);
        // The SByte..Decimal type-code range covers only the numeric types, so bool and char are
        // not simple. They are not classes either, so they keep their defaults. Enums are excluded
        // because they report their underlying type's code.
        return typeCode is >= TypeCode.SByte and <= TypeCode.Decimal &&
               !nonNullableType.IsEnum;
    }

    private static bool IsComplexType(Type type)
    {
        // Structs, abstract types, arrays and types from System namespaces, such as List<T>, are
        // never built as nested objects. A parameterless constructor is required for Activator.
        return type.IsClass &&
               !type.IsAbstract &&
               !type.IsArray &&
               type.Namespace?.StartsWith("System") != true &&
               type.GetConstructor(Type.EmptyTypes) is not null;
    }

    private static Type? GetCollectionElementType(Type type)
    {
        // An element type is returned only when a List<T> can be assigned to the property type.
        // This holds for List<T>, IList<T>, ICollection<T> or IEnumerable<T>, but gives null for
        // HashSet<T> or int?.
        if (!type.IsGenericType ||
            type == typeof(string))
            return null;

        var argumentTypes = type.GetGenericArguments();
        if (argumentTypes.Length != 1)
            return null;

        var elementType = argumentTypes[0];
        var listType = typeof(List<>).MakeGenericType(elementType);
        return type.IsAssignableFrom(listType) ? elementType : null;
    }
}
