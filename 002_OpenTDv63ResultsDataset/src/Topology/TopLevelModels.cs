/*
 * An optional-value type: an Option<T> is either a Some holding a value or a None holding nothing.
 * Callers transform or unwrap it through Map, MapOptional and Reduce instead of checking for null.
 * Plain values and the single None.Value convert implicitly, so a method returning Option<T> can
 * return either directly.
 */
using System;

namespace OpenTDv63.Results.Dataset.Topology
{
    abstract class Option<T>
    {
        public abstract Boolean IsSome { get; }

        public abstract Option<TResult> Map<TResult>(Func<T, TResult> map);

        public abstract Option<TResult> MapOptional<TResult>(Func<T, Option<TResult>> map);

        public abstract T Reduce();

        public abstract T Reduce(T whenNone);

        public abstract T Reduce(Func<T> whenNone);

        public static implicit operator Option<T>(T value)
        {
            // Every value, null included, becomes a Some, so IsSome is true even for a null
            // reference.
            return new Some<T>(value);
        }

        public static implicit operator Option<T>(None none)
        {
            return new None<T>();
        }

        public Boolean IsNone { get { return !IsSome; } }
    }

    sealed class Some<T> : Option<T>
    {
        public Some(T value)
        {
            Content = value;
        }

        public override Boolean IsSome { get { return true; } }

        public T Content { get; }

        public static implicit operator T(Some<T> some)
        {
            return some.Content;
        }

        public override Option<TResult> Map<TResult>(Func<T, TResult> map)
        {
            // The plain result of map is wrapped into a Some by the implicit conversion.
            // MapOptional instead returns the Option that map gives, so a None from map stays
            // None.
            return map(Content);
        }

        public override Option<TResult> MapOptional<TResult>(Func<T, Option<TResult>> map)
        {
            return map(Content);
        }

        public override T Reduce()
        {
            return Content;
        }

        public override T Reduce(T whenNone)
        {
            return Content;
        }

        public override T Reduce(Func<T> whenNone)
        {
            return Content;
        }
    }

    sealed class None<T> : Option<T>
    {
        public override Boolean IsSome { get { return false; } }

        public override Option<TResult> Map<TResult>(Func<T, TResult> map)
        {
            // map is never called. None.Value converts to an empty None<TResult>.
            return None.Value;
        }

        public override Option<TResult> MapOptional<TResult>(Func<T, Option<TResult>> map)
        {
            return None.Value;
        }

        public override T Reduce()
        {
            // Returns default(T), for example null for a reference type or 0 for long.
            return default(T);
        }

        public override T Reduce(T whenNone)
        {
            return whenNone;
        }

        public override T Reduce(Func<T> whenNone)
        {
            // The fallback function runs only here, so a costly default is computed only when
            // there is no value.
            return whenNone();
        }
    }

    sealed class None
    {
        public static None Value { get; } = new None();
        /// <summary>
        /// The private constructor leaves Value as the only instance.
        /// </summary>
        private None() { }
    }
}
