/*
 * Interpolates quaternions with an optional short-way choice. Slerp falls back to Lerp when its
 * angle gives a near-zero sine, and both build their results with ScalarMultiply and Add.
 */
using UnityEngine;

public static class QuaternionExtension
{
    public static Quaternion Lerp(Quaternion p, Quaternion q, float t, bool shortWay)
    {
        // p and -p are the same rotation, so negating p when the dot product is negative makes the
        // blend take the shorter arc. The recursive call then sees a non-negative dot and does not
        // recurse again.
        if (shortWay)
        {
            float dot = Quaternion.Dot(p, q);
            if (dot < 0)
            {
				// Flip the rotation
				return Lerp (QuaternionExtension.ScalarMultiply(p, -1), q, t,true);
            }
        }

        // The result is not normalised: blending identity with (0,0,0.707,0.707) at t=0.5 gives a
        // length of about 0.92.
        Quaternion retval;    // Let's implement a component-wise lerp                    
        retval = Quaternion.identity;
        retval.x = p.x * (1 - t) + q.x * t;
        retval.y = p.y * (1 - t) + q.y * t;
        retval.z = p.z * (1 - t) + q.z * t;
        retval.w = p.w * (1 - t) + q.w * t;
        return retval;
    }

    public static Quaternion Slerp(Quaternion p, Quaternion q, float t, bool shortWay)
    {
        float dot = Quaternion.Dot(p, q);

        if (shortWay && dot < 0)
        {
            return Slerp(QuaternionExtension.ScalarMultiply(p, -1), q, t,true);
        }

        // Clamping keeps Acos defined when rounding pushes the dot product slightly outside
        // [-1,1].
        float theta = Mathf.Acos(Mathf.Clamp(dot, -1f, 1f));

        // A near-zero sin(theta) would blow up the division below, so nearly equal inputs use the
        // plain blend instead; so do nearly opposite inputs when short way is off.
        if (Mathf.Abs(Mathf.Sin(theta)) < 1e-6f)
        {
            return Lerp(p, q, t, false);
        }

        // Example: a dot of 0 gives theta π/2, so at t=0.5 both weights are sin(π/4)≈0.707 and c
        // is 1.
        Quaternion a = QuaternionExtension.ScalarMultiply(p, Mathf.Sin((1 - t) * theta));
        Quaternion b = QuaternionExtension.ScalarMultiply(q, Mathf.Sin(t * theta));
        float c = 1 / Mathf.Sin(theta);

        return QuaternionExtension.ScalarMultiply(QuaternionExtension.Add(a, b), c);
    }

    public static Quaternion ScalarMultiply(Quaternion input, float scalar) {
        return new Quaternion(input.x * scalar, input.y * scalar, input.z * scalar, input.w * scalar);
    }

    public static Quaternion Add(Quaternion p, Quaternion q)
    {
        return new Quaternion(p.x + q.x, p.y + q.y, p.z + q.z, p.w + q.w);
    }
}
