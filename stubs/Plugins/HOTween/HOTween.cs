// Stand-in for the HOTween tweening library (Holoville.HOTween): a tween brings the named properties (fields or
// properties) of its target to their end values over the duration, advanced every frame by a hidden object.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween
{
    /// <summary>
    /// Only three ease types exist here, while HOTween's EaseType has many more, such as the quad,
    /// cubic, elastic and bounce families.
    /// </summary>
    public enum EaseType
    {
        Linear,
        EaseInSine,
        EaseInOutSine
    }

    public class TweenParms
    {
        internal readonly List<KeyValuePair<string, object>> Props = new List<KeyValuePair<string, object>>();
        internal EaseType EaseKind = EaseType.Linear;

        public TweenParms Prop(string propName, object endVal)
        {
            Props.Add(new KeyValuePair<string, object>(propName, endVal));
            return this;
        }

        public TweenParms Ease(EaseType easeType)
        {
            EaseKind = easeType;
            return this;
        }
    }

    public class Tweener
    {
        internal readonly object Target;
        internal readonly float Duration;
        internal readonly EaseType EaseKind;
        internal readonly List<TweenedMember> Members = new List<TweenedMember>();
        internal float Elapsed;

        public bool isComplete { get; internal set; }

        internal Tweener(object target, float duration, TweenParms parms)
        {
            Target = target;
            Duration = duration;
            EaseKind = parms.EaseKind;
            foreach (var prop in parms.Props)
                Members.Add(new TweenedMember(target, prop.Key, prop.Value));
        }

        internal void Advance(float deltaTime)
        {
            Elapsed += deltaTime;
            float t = Duration <= 0f ? 1f : Mathf.Clamp01(Elapsed / Duration);
            float eased = Eased(t);
            foreach (var member in Members)
                member.Apply(t >= 1f ? 1f : eased);
            if (t >= 1f)
                isComplete = true;
        }

        float Eased(float t)
        {
            switch (EaseKind)
            {
                case EaseType.EaseInSine:
                    return 1f - Mathf.Cos(t * Mathf.PI / 2f);
                case EaseType.EaseInOutSine:
                    return -(Mathf.Cos(Mathf.PI * t) - 1f) / 2f;
                default:
                    return t;
            }
        }
    }

    // One field or property of the target, taken from its value when the tween is created to the end value.
    internal class TweenedMember
    {
        readonly object _target;
        readonly FieldInfo _field;
        readonly PropertyInfo _property;
        readonly object _start;
        readonly object _end;

        internal TweenedMember(object target, string name, object end)
        {
            _target = target;
            _end = end;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            _field = target.GetType().GetField(name, flags);
            if (_field == null)
                _property = target.GetType().GetProperty(name, flags);
            if (_field == null && _property == null)
                throw new ArgumentException("HOTween: " + target.GetType().Name + " has no property " + name);
            _start = _field != null ? _field.GetValue(target) : _property.GetValue(target, null);
        }

        internal void Apply(float t)
        {
            object value = t >= 1f ? Convert(_end) : Lerp(_start, _end, t);
            if (_field != null)
                _field.SetValue(_target, value);
            else
                _property.SetValue(_target, value, null);
        }

        object Convert(object end)
        {
            Type type = _field != null ? _field.FieldType : _property.PropertyType;
            if (end is Vector2 && type == typeof(Vector3)) return (Vector3)(Vector2)end;
            if (end is Vector3 && type == typeof(Vector2)) return (Vector2)(Vector3)end;
            if (end is IConvertible && type.IsPrimitive) return System.Convert.ChangeType(end, type);
            return end;
        }

        object Lerp(object start, object end, float t)
        {
            end = Convert(end);
            if (start is float) return Mathf.LerpUnclamped((float)start, System.Convert.ToSingle(end), t);
            if (start is int) return (int)Math.Round(Mathf.LerpUnclamped((int)start, System.Convert.ToSingle(end), t));
            if (start is Color)
            {
                Color a = (Color)start, b = (Color)end;
                return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
            }
            if (start is Vector3)
            {
                Vector3 a = (Vector3)start, b = (Vector3)end;
                return a + (b - a) * t;
            }
            if (start is Vector2)
            {
                Vector2 a = (Vector2)start, b = (Vector2)end;
                return a + (b - a) * t;
            }
            if (start is Quaternion) return Quaternion.Slerp((Quaternion)start, (Quaternion)end, t);
            // Only float, int, Color, Vector2, Vector3 and Quaternion values tween here and
            // anything else throws, while HOTween also has plugins for types such as Vector4, Rect
            // and string.
            throw new ArgumentException("HOTween: cannot tween a value of type " + start.GetType().Name);
        }
    }

    public static class HOTween
    {
        static HOTweenDriver _driver;

        static HOTweenDriver Driver
        {
            get
            {
                if (_driver == null)
                {
                    var go = new GameObject("HOTween");
                    UnityEngine.Object.DontDestroyOnLoad(go);
                    _driver = go.AddComponent<HOTweenDriver>();
                }
                return _driver;
            }
        }

        public static Tweener To(object p_target, float p_duration, TweenParms p_parms)
        {
            var tweener = new Tweener(p_target, p_duration, p_parms);
            Driver.Tweens.Add(tweener);
            return tweener;
        }

        // Stops every tween of the target where it is; returns how many were stopped.
        public static int Kill(object p_target)
        {
            if (_driver == null)
                return 0;
            return _driver.Tweens.RemoveAll(t => ReferenceEquals(t.Target, p_target));
        }
    }

    internal class HOTweenDriver : MonoBehaviour
    {
        internal readonly List<Tweener> Tweens = new List<Tweener>();

        private void Update()
        {
            foreach (var tweener in Tweens.ToArray())
            {
                var target = tweener.Target as UnityEngine.Object;
                if (!ReferenceEquals(target, null) && target == null)
                {
                    Tweens.Remove(tweener);
                    continue;
                }
                tweener.Advance(Time.deltaTime);
                if (tweener.isComplete)
                    Tweens.Remove(tweener);
            }
        }
    }
}
