/*
 * Produces standard normal samples with the polar Box–Muller method: each accepted point gives two
 * values, one returned at once and the other cached for the next call.
 */
using System;

public class GaussianRNG
{
    /// <summary>
    /// Zero means no cached value is waiting in gset.
    /// </summary>
    private int iset;
    private double gset;
	private System.Random r1;
	private System.Random r2;


    public GaussianRNG()
    {
        r1 = new System.Random((int)DateTime.Now.Ticks);
        r2 = new System.Random(~(int)DateTime.Now.Ticks);

        iset = 0;
    }

    public double GetRandom()
    {

        if (iset == 0)
        {
            double v1, v2, r, fac;
            do
            {
                v1 = 2.0 *r1.NextDouble() -1.0;
                v2 = 2.0 * r2.NextDouble() - 1.0;
                r = v1 * v1 + v2 * v2;
            } while (r >= 1.0 || r == 0.0);
            fac = Math.Sqrt(-2.0 * Math.Log(r) / r);
            gset = v1 * fac;
            iset = 1;
            return v2 * fac;
        }
        else
        {
            iset = 0;
            return gset;
        }
    }
}
