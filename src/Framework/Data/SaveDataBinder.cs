using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace SoldeTro
{
    /// <summary>
    /// 저장 데이터를 읽을 때 허용하는 타입
    /// @remark
    /// BinaryFormatter 가 TData 와 그 필드가 가진 타입만 만들도록 합니다. 다른 타입이 있으면 읽지 않습니다.
    /// </summary>
    public sealed class SaveDataBinder<TData> : SerializationBinder
    {
        /// <summary>
        /// Built once for each TData type, on first use of this closed generic type.
        /// </summary>
        private static readonly HashSet<Type> allowedTypes = AddType(typeof(TData), new HashSet<Type>());   // 허용 타입

        /// <summary>
        /// 저장된 타입 이름을 허용 타입으로 바꿉니다 (어셈블리 이름은 보지 않습니다).
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            foreach (Type type in allowedTypes)
            {
                // Matches on full name only. A type with the same full name from another assembly
                // still binds to the allowed one.
                if (type.FullName == typeName)
                {
                    return type;
                }
            }
            throw new SerializationException("Type not allowed in save data: " + typeName);
        }

        // 타입과 그 직렬화 필드의 타입을 모읍니다.
        private static HashSet<Type> AddType(Type type, HashSet<Type> types)
        {
            // Arrays are unwrapped to their element type. For example, int[][] registers int.
            while (type.IsArray)
            {
                type = type.GetElementType();
            }
            // Add returns false for a type already seen, which stops recursion on self-referencing
            // types. Primitives and enums have no fields to walk.
            if (types.Add(type) && !type.IsPrimitive && !type.IsEnum)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    // NonSerialized fields are never written by BinaryFormatter, so their types
                    // are not allowed.
                    if (!field.IsNotSerialized)
                    {
                        AddType(field.FieldType, types);
                    }
                }
            }
            return types;
        }
    }
}
