/*
 * Decides by branch and bound over rotation cells whether a rotated pattern geometry matches a
 * target, finds the rotation with the smallest bottleneck cost, and lists a geometry's
 * self-symmetries. MakeWindows seeds the search with windows, and Quotient then drops target cones
 * that a known symmetry makes redundant. Windows either align a pattern feature pair with
 * compatible target pairs, or cover the whole sphere with cones around the rarest feature type.
 * Decide walks cubes of offsets around each window frame depth first and stops at the first
 * witness, while Best orders cubes by lower bound and keeps an improving upper bound. Both prune
 * with cone tests, Cost matchings and Certificate checks, and children reuse their parent's
 * multipliers as a warm start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Math;
using static PrideZa.ModelCoordinator.ConnectionSimilarity.Geometry.Py;
using V = PrideZa.ModelCoordinator.ConnectionSimilarity.Geometry.Vec;
using WindowParts = (double[][,] RF, double[] Phi, int[] C0, int[] C1, double[][] TA, double[] SA, double[][] TB, double[] SB);

namespace PrideZa.ModelCoordinator.ConnectionSimilarity.Engine;

/// <summary>
/// Branch and bound over rotations: decides whether one prepared geometry matches another,
/// finds the best matching rotation, and finds a geometry's own symmetries.
/// </summary>
static class Search
{
	/// <summary>Verdicts of the decision search.</summary>
	public const int Yes = 1, No = 0, Undecided = -1, Capped = -2;

	/// <summary>Resolution, in degrees, to which the motion key of the convention is rounded.</summary>
	private const double KeyFloorDeg = 0.01;

	/// <summary>Cosine above which two directions count as the same.</summary>
	private static readonly double SymSame = Cos(Radians(0.05));

	/// <summary>Orthonormal frame with <paramref name="a"/> as first column and the part of <paramref name="b"/> normal to it as second.</summary>
	private static double[,] Frame(double[] a, double[] b)
	{
		// Gram-Schmidt step: a is taken as already unit length, and b must not be parallel to it,
		// or norm is zero. Guesses sends parallel pairs to the identity instead of calling this.
		double dot = V.Dot(a, b);
		double ux = b[0] - dot * a[0];
		double uy = b[1] - dot * a[1];
		double uz = b[2] - dot * a[2];
		double norm = Sqrt(ux * ux + uy * uy + uz * uz);
		ux /= norm;
		uy /= norm;
		uz /= norm;
		// The third column is the cross product a × u, which completes a right-handed frame.
		return new double[,]
		{
			{ a[0], ux, a[1] * uz - a[2] * uy },
			{ a[1], uy, a[2] * ux - a[0] * uz },
			{ a[2], uz, a[0] * uy - a[1] * ux },
		};
	}

	/// <summary>One window covering the whole sphere, shared by all cones.</summary>
	private static WindowParts Shared(List<double[]> ta, List<double> sa, List<double[]> tb, List<double> sb)
	{
		// A single window at the identity with radius π, whose cone range [0, ta.Count) covers
		// every cone.
		return (new[] { V.Identity() }, new[] { PI }, new int[1], new[] { ta.Count },
			ta.ToArray(), sa.ToArray(), tb.ToArray(), sb.ToArray());
	}

	/// <summary>Windows around the rotations that carry the pattern's feature pair onto each compatible pair of the target.</summary>
	private static WindowParts Guesses(double[] dI, double[] dJ, int tI, int tJ, double beta, double phi, Prepared t, double tiltI, double tiltJ)
	{
		int count = t.Vm.Length;
		var frames = new List<double[,]>();
		var phis = new List<double>();
		var ta = new List<double[]>();
		var sa = new List<double>();
		var tb = new List<double[]>();
		var sb = new List<double>();
		double[,] patternFrame = Frame(dI, dJ);
		for (int j = 0; j < count; j++)
		{
			// The outer loop takes target features of the first pattern feature's type, and the
			// inner loop pairs each with a different feature of the second type.
			if (t.T[t.Vm[j]] != tI) continue;
			double[] first = Features.Row(t.Vd, j);
			for (int m = 0; m < count; m++)
			{
				if (t.Vm[m] == t.Vm[j] || t.T[t.Vm[m]] != tJ) continue;
				double[] second = Features.Row(t.Vd, m);
				double angle = Acos(Clamp1(V.Dot(first, second)));
				// The upper limit is π minus 1e-9, so any angle within 1e-9 of 0 or π counts as
				// parallel.
				bool parallel = angle <= 1e-09 || angle >= 3.141592652589793;
				// A parallel pair fixes no rotation, so it is only usable when the window already
				// spans the whole sphere.
				if (parallel && phi < PI) continue;
				double slackI = Min(tiltI, t.Tol[t.Vm[j], 0]);
				double slackJ = Min(tiltJ, t.Tol[t.Vm[m], 0]);
				// Example: beta 0.50, slacks 0.01 and 0.02 keep the pair only when its angle lies
				// in [0.47, 0.53].
				if (Abs(angle - beta) > slackI + slackJ + 1e-12) continue;
				if (parallel)
				{
					frames.Add(V.Identity());
				}
				else
				{
					// The rotation is targetFrame · patternFrameᵀ, so it carries dI onto first and
					// the plane of dI and dJ onto the plane of first and second.
					double[,] targetFrame = Frame(first, second);
					var rotation = new double[3, 3];
					for (int u = 0; u < 3; u++)
						for (int v = 0; v < 3; v++)
							rotation[u, v] = targetFrame[u, 0] * patternFrame[v, 0] + targetFrame[u, 1] * patternFrame[v, 1] + targetFrame[u, 2] * patternFrame[v, 2];
					frames.Add(rotation);
				}
				// Every kept pair becomes its own window of radius phi, with a cone range holding
				// just that pair's index.
				phis.Add(phi);
				ta.Add(first);
				tb.Add(second);
				sa.Add(slackI);
				sb.Add(slackJ);
			}
		}
		int found = frames.Count;
		// A whole-sphere radius makes the separate frames redundant, so all pairs share one
		// identity window.
		if (found > 0 && phi >= PI)
			return Shared(ta, sa, tb, sb);
		return (frames.ToArray(), phis.ToArray(), Enumerable.Range(0, found).ToArray(), Enumerable.Range(1, found).ToArray(),
			ta.ToArray(), sa.ToArray(), tb.ToArray(), sb.ToArray());
	}

	/// <summary>Single cones around every target feature of the given type.</summary>
	private static WindowParts Cones(int tI, double tiltI, Prepared t)
	{
		var directions = new List<double[]>();
		var slacks = new List<double>();
		for (int i = 0; i < t.Vm.Length; i++)
		{
			if (t.T[t.Vm[i]] != tI) continue;
			directions.Add(Features.Row(t.Vd, i));
			slacks.Add(Min(tiltI, t.Tol[t.Vm[i], 0]));
		}
		// A negative second slack marks each cone as single, so OutsideCones and Quotient skip the
		// second direction test.
		return Shared(directions, slacks, new List<double[]>(directions), Enumerable.Repeat(-1d, directions.Count).ToList());
	}

	private static Windows MakeWindows(Prepared p, Prepared t)
	{
		// A usable feature pair needs Beta strictly between 0 and π, so that Frame has two
		// independent directions.
		if (p.FI >= 0 && p.Beta > 0 && p.Beta < PI)
		{
			double[] a = Features.Row(p.D, p.FI);
			double[] b = Features.Row(p.D, p.FJ);
			WindowParts g = Guesses(a, b, p.T[p.FI], p.T[p.FJ], p.Beta, p.Phi, t, p.Tol[p.FI, 0], p.Tol[p.FJ, 0]);
			return new Windows { RF = g.RF, Phi = g.Phi, C0 = g.C0, C1 = g.C1, A = a, TA = g.TA, SA = g.SA, B = b, TB = g.TB, SB = g.SB };
		}
		// Otherwise the search picks the pattern feature whose type has the fewest target
		// features, keeping the first one on ties, which gives the fewest cones.
		int rarest = 0;
		int fewest = 1 << 30;
		for (int i = 0; i < p.N; i++)
		{
			int matches = 0;
			for (int k = 0; k < t.Vm.Length; k++)
				if (t.T[t.Vm[k]] == p.T[i])
					matches++;
			if (matches < fewest)
			{
				fewest = matches;
				rarest = i;
			}
		}
		WindowParts cones = Cones(p.T[rarest], p.Tol[rarest, 0], t);
		double[] axis = Features.Row(p.D, rarest);
		// B is a copy of A because every cone here is single; TB is never tested while SB is
		// negative.
		return new Windows { RF = cones.RF, Phi = cones.Phi, C0 = cones.C0, C1 = cones.C1, A = axis, TA = cones.TA, SA = cones.SA, B = V.Copy(axis), TB = cones.TB, SB = cones.SB };
	}

	/// <summary>
	/// True when symmetry s maps x to within 0.05° of y, with both treated as unit vectors.
	/// </summary>
	private static bool Image(double[,,] sym, int s, double[] x, double[] y)
	{
		double ix = sym[s, 0, 0] * x[0] + sym[s, 0, 1] * x[1] + sym[s, 0, 2] * x[2];
		double iy = sym[s, 1, 0] * x[0] + sym[s, 1, 1] * x[1] + sym[s, 1, 2] * x[2];
		double iz = sym[s, 2, 0] * x[0] + sym[s, 2, 1] * x[1] + sym[s, 2, 2] * x[2];
		return ix * y[0] + iy * y[1] + iz * y[2] >= SymSame;
	}

	/// <summary>Drops targets that a self-symmetry maps onto an earlier kept one.</summary>
	private static Windows Quotient(Windows w, double[,,] sym, double grav)
	{
		int count = w.TA.Length;
		int symCount = sym.GetLength(0);
		if (symCount == 0 || count < 2)
			return w;
		bool[] keep = Enumerable.Repeat(true, count).ToArray();
		for (int j = 1; j < count; j++)
		{
			for (int k = 0; k < j; k++)
			{
				// Only an earlier cone that is still kept and has identical slacks can stand in
				// for cone j.
				if (!keep[k] || w.SA[j] != w.SA[k] || w.SB[j] != w.SB[k]) continue;
				for (int m = 0; m < symCount; m++)
				{
					// With gravity on, only symmetries that keep the z axis within 0.05° are used,
					// so the gravity limit stays valid.
					if (grav >= 0 && sym[m, 2, 2] < SymSame) continue;
					if (Image(sym, m, w.TA[k], w.TA[j]) && (w.SB[j] < 0 || Image(sym, m, w.TB[k], w.TB[j])))
					{
						keep[j] = false;
						break;
					}
				}
				if (!keep[j]) break;
			}
		}
		int[] kept = Enumerable.Range(0, count).Where(i => keep[i]).ToArray();
		double[][] ta = kept.Select(i => w.TA[i]).ToArray();
		double[][] tb = kept.Select(i => w.TB[i]).ToArray();
		double[] sa = kept.Select(i => w.SA[i]).ToArray();
		double[] sb = kept.Select(i => w.SB[i]).ToArray();
		// Shared layout: one window spans every cone, so only its upper index shrinks. Otherwise
		// window i belongs to cone i, and the same kept indices select the frames and radii.
		if (w.RF.Length == 1 && w.C1[0] - w.C0[0] == count)
		{
			var c1 = (int[])w.C1.Clone();
			c1[0] = kept.Length;
			return new Windows { RF = w.RF, Phi = w.Phi, C0 = w.C0, C1 = c1, A = w.A, TA = ta, SA = sa, B = w.B, TB = tb, SB = sb };
		}
		int keptCount = kept.Length;
		return new Windows
		{
			RF = kept.Select(i => w.RF[i]).ToArray(),
			Phi = kept.Select(i => w.Phi[i]).ToArray(),
			C0 = Enumerable.Range(0, keptCount).ToArray(),
			C1 = Enumerable.Range(1, keptCount).ToArray(),
			A = w.A,
			TA = ta,
			SA = sa,
			B = w.B,
			TB = tb,
			SB = sb,
		};
	}

	/// <summary>The rotations, other than the identity, that map the geometry onto itself.</summary>
	public static double[,,] SelfSymmetries(Prepared p, double rhoMin, int maxCells)
	{
		// Matches the geometry against itself; each accepted window gives a rotation carrying the
		// geometry onto itself.
		Windows windows = MakeWindows(p, p);
		int count = windows.RF.Length;
		var found = new List<double[,]> { V.Identity() };
		// Whole-sphere windows come only from the cone fallback or a phi of π, and then the search
		// reports no symmetries.
		if (count == 0 || windows.Phi[0] >= PI)
			return new double[0, 3, 3];
		var rotation = new double[3, 3];
		for (int f = 0; f < count; f++)
		{
			// Each window is decided on its own, so that every window can yield its own witness
			// rotation.
			var single = new Windows
			{
				RF = new[] { windows.RF[f] },
				Phi = new[] { windows.Phi[f] },
				C0 = new[] { windows.C0[f] },
				C1 = new[] { windows.C1[f] },
				A = windows.A,
				TA = windows.TA,
				SA = windows.SA,
				B = windows.B,
				TB = windows.TB,
				SB = windows.SB,
			};
			// A grav of -1 turns the tilt limit off, and the shared rotation buffer receives the
			// witness.
			if (Decide(single, p, p, -1, rhoMin, maxCells, rotation).Item1 != Yes) continue;
			bool isNew = true;
			foreach (double[,] known in found)
			{
				// The sum of elementwise products is trace(RᵀK), and (trace − 1)/2 is the cosine
				// of the angle between the two rotations.
				double trace = 0;
				for (int m = 0; m < 3; m++)
					for (int n = 0; n < 3; n++)
						trace += rotation[m, n] * known[m, n];
				if (0.5 * (trace - 1) >= SymSame)
				{
					isNew = false;
					break;
				}
			}
			if (isNew)
				found.Add(V.Copy(rotation));
		}
		// Entry 0 is the seeded identity, which is left out; seeding it also keeps witnesses near
		// the identity out of the result.
		var result = new double[found.Count - 1, 3, 3];
		for (int o = 1; o < found.Count; o++)
			for (int q = 0; q < 3; q++)
				for (int r = 0; r < 3; r++)
					result[o - 1, q, r] = found[o][q, r];
		return result;
	}

	public static (int, int) TestPair(Prepared p, Prepared t, double[,,] sym, double grav, double rhoMin, int maxCells, double[,] wit)
	{
		Windows windows = Quotient(MakeWindows(p, t), sym, grav);
		// If no target cone survives, no rotation can place the chosen pattern feature, so No is
		// returned without visiting any cell.
		if (windows.TA.Length == 0)
			return (No, 0);
		return Decide(windows, p, t, grav, rhoMin, maxCells, wit);
	}

	public static (double, int) BestPair(Prepared p, Prepared t, double[,,] sym, double grav, double rhoMin, int maxCells, double eps, double delta, double[,] br, double u0)
	{
		(double value, int cells) = Best(Quotient(MakeWindows(p, t), sym, grav), p, t, grav, rhoMin, maxCells, eps, br, u0);
		// Only a value of at most 1 is replaced by a canonical choice among its symmetric images.
		if (value <= 1 && sym.GetLength(0) > 0)
			value = Convention(br, sym, p, t, grav, delta);
		return (value, cells);
	}

	private static bool Outside(double[,] r, double rho, double[] a, double[] ta, double sa)
	{
		// The cone half-angle grows by the cell radius. A negative reach excludes everything, and
		// a reach of π or more excludes nothing.
		double reach = sa + rho;
		if (reach < 0) return true;
		if (reach >= PI) return false;
		// Compares the cosine between r·a and ta with cos(reach), so the test is true when the
		// angle exceeds reach.
		return (r[0, 0] * a[0] + r[0, 1] * a[1] + r[0, 2] * a[2]) * ta[0]
			+ (r[1, 0] * a[0] + r[1, 1] * a[1] + r[1, 2] * a[2]) * ta[1]
			+ (r[2, 0] * a[0] + r[2, 1] * a[1] + r[2, 2] * a[2]) * ta[2] < Cos(reach);
	}

	private static bool OutsideCones(double[,] r, double rho, Windows w, int c0, int c1, double scale)
	{
		for (int i = c0; i < c1; i++)
		{
			if (Outside(r, rho, w.A, w.TA[i], w.SA[i] * scale)) continue;
			// A cone keeps the cell alive when its first direction is reachable and it is single
			// or its second direction is reachable too. The cell is dropped only when every cone
			// in [c0, c1) rules it out.
			if (!(w.SB[i] >= 0) || !Outside(r, rho, w.B, w.TB[i], w.SB[i] * scale))
				return false;
		}
		return true;
	}

	private static void CellRotation(double[,] rf, double[] r, double[,] e, double[,] rot)
	{
		// The cell rotation is the matrix Cost.RotationExp builds from the offset, applied after
		// the window frame.
		Cost.RotationExp(r, e);
		for (int a = 0; a < 3; a++)
			for (int b = 0; b < 3; b++)
				rot[a, b] = e[a, 0] * rf[0, b] + e[a, 1] * rf[1, b] + e[a, 2] * rf[2, b];
	}

	private static void Turn(double[] w, double[,] r, double[,] e, double[,] rw)
	{
		// Applies the correction vector w on the left of r, giving the rotation tried by the
		// certificate step.
		Cost.RotationExp(w, e);
		for (int a = 0; a < 3; a++)
			for (int b = 0; b < 3; b++)
				rw[a, b] = e[a, 0] * r[0, b] + e[a, 1] * r[1, b] + e[a, 2] * r[2, b];
	}

	/// <summary>True when the cube of half-size <paramref name="h"/> around <paramref name="r"/> lies wholly beyond the window radius.</summary>
	private static bool CubeOutside(double[] r, double h, double phi)
	{
		double sum = 0;
		for (int i = 0; i < 3; i++)
		{
			// Sums the squared distance from the origin to the nearest point of the cube. Example:
			// r = (1, 0, 0), h = 0.25, phi = 0.5 gives 0.75 > 0.5, so the cube is outside.
			double excess = Abs(r[i]) - h;
			if (excess > 0)
				sum += excess * excess;
		}
		return Sqrt(sum) > Min(phi, PI);
	}

	/// <summary>Depth-first decision: Yes with a witness rotation, No, Undecided or Capped, and the cells visited.</summary>
	private static (int, int) Decide(Windows w, Prepared p, Prepared t, double grav, double rhoMin, int maxCells, double[,] wit)
	{
		int n = p.N;
		var possible = new bool[n, n];
		var certain = new bool[n, n];
		var centreCost = new double[n, n];
		var boundCost = new double[n, n];
		var match = new int[n];
		var rotation = new double[3, 3];
		var scratch = new double[3, 3];
		var offset = new double[3];
		var turned = new double[3, 3];
		var ws = new Certificate.Workspace(n);
		// Room for the root windows plus 512 more entries; each split pops one cell and pushes
		// eight.
		int capacity = w.RF.Length + 512;
		var stackWindow = new int[capacity];
		var stackOffset = new double[capacity, 3];
		var stackHalf = new double[capacity];
		var stackLam = new double[capacity, 42];
		var stackCount = new int[capacity];
		int top = 0;
		// Roots are pushed in reverse so that window 0 is popped first. Their offsets and
		// multiplier counts stay zero, so a root cell is not warm-started.
		for (int y = w.RF.Length - 1; y >= 0; y--)
		{
			stackWindow[top] = y;
			stackHalf[top] = w.Phi[y];
			top++;
		}
		int cells = 0;
		int unresolved = 0;
		while (top > 0)
		{
			top--;
			int win = stackWindow[top];
			double half = stackHalf[top];
			offset[0] = stackOffset[top, 0];
			offset[1] = stackOffset[top, 1];
			offset[2] = stackOffset[top, 2];
			int prevCount = stackCount[top];
			for (int i = 0; i < prevCount; i++)
				ws.Lam2[i] = stackLam[top, i];
			if (CubeOutside(offset, half, w.Phi[win])) continue;
			CellRotation(w.RF[win], offset, scratch, rotation);
			// The root cell is bounded by the window radius itself, and any other cell by its
			// half-diagonal √3·half.
			double radius = half == w.Phi[win] && offset[0] == 0 && offset[1] == 0 && offset[2] == 0
				? Min(w.Phi[win], PI)
				: Sqrt(3) * half;
			if (OutsideCones(rotation, radius, w, w.C0[win], w.C1[win], 1)) continue;
			cells++;
			if (cells > maxCells)
				return (Capped, cells);
			Cost.EvalCell(rotation, radius, p, t, possible, certain, centreCost, boundCost, grav);
			// With no perfect matching among possible pairs, no rotation in the cell can match, so
			// the cell is pruned.
			if (!Cost.Perfect(possible, n, match)) continue;
			// A perfect matching among certain pairs holds for the whole cell, so the centre
			// rotation is a valid witness.
			if (Cost.Perfect(certain, n, match))
			{
				Array.Copy(rotation, wit, 9);
				return (Yes, cells);
			}
			int count = Certificate.Constraints(rotation, radius, 1, possible, p, t, ws);
			// The parent's multipliers are reused only if the constraint count is unchanged and
			// nonzero.
			bool warm = prevCount == count && count > 0;
			if (Certificate.Certify(count, radius, ws, ws.Lam2, warm).Item2) continue;
			if (count > 0)
			{
				Turn(ws.W, rotation, scratch, turned);
				// The corrected rotation is accepted when it passes the gravity limit and its
				// bottleneck cost is at most 1.
				if ((grav < 0 || Acos(Clamp1(turned[2, 2])) <= grav) && AtRotation(turned, p, t, grav, match) <= 1)
				{
					Array.Copy(turned, wit, 9);
					return (Yes, cells);
				}
			}
			// Cells at the smallest radius are left unresolved; the final verdict becomes
			// Undecided rather than No.
			if (radius <= rhoMin)
			{
				unresolved++;
				continue;
			}
			if (top + 8 >= capacity)
				return (Capped, cells);
			// The eight children have half the size and sit at ±half/2 offsets on each axis, so
			// together they tile the parent cube.
			double quarter = 0.5 * half;
			foreach (double sx in new[] { -1d, 1d })
			{
				foreach (double sy in new[] { -1d, 1d })
				{
					foreach (double sz in new[] { -1d, 1d })
					{
						stackWindow[top] = win;
						stackOffset[top, 0] = offset[0] + sx * quarter;
						stackOffset[top, 1] = offset[1] + sy * quarter;
						stackOffset[top, 2] = offset[2] + sz * quarter;
						stackHalf[top] = quarter;
						stackCount[top] = count;
						for (int i = 0; i < count; i++)
							stackLam[top, i] = ws.Lam[i];
						top++;
					}
				}
			}
		}
		// No means every cell was pruned; any unresolved small cell gives Undecided instead.
		return (unresolved > 0 ? Undecided : No, cells);
	}

	/// <summary>Best-first search for the smallest bottleneck; the best rotation goes to <paramref name="br"/>.</summary>
	private static (double, int) Best(Windows w, Prepared p, Prepared t, double grav, double rhoMin, int maxCells, double eps, double[,] br, double u0)
	{
		// Multipliers are kept in a ring of 4096 slots indexed by cell id; savedId tells whether a
		// slot still belongs to a given parent.
		const int Slots = 4096;
		int n = p.N;
		var possible = new bool[n, n];
		var certain = new bool[n, n];
		var centreCost = new double[n, n];
		var boundCost = new double[n, n];
		var match = new int[n];
		var active = new bool[n, n];
		var rotation = new double[3, 3];
		var scratch = new double[3, 3];
		var offset = new double[3];
		var turned = new double[3, 3];
		var ws = new Certificate.Workspace(n);
		var savedLam = new double[Slots, 42];
		var savedCount = new int[Slots];
		int[] savedId = Enumerable.Repeat(-1, Slots).ToArray();
		var queue = new PriorityQueue<Cell, Cell>(CellOrder.Instance);
		for (int x = 0; x < w.RF.Length; x++)
		{
			// Roots have lower bound 0, zero offset, the window radius as half-size, and parent id
			// -1, so they are never warm-started.
			var root = new Cell(0, x, 0, 0, 0, w.Phi[x], -1);
			queue.Enqueue(root, root);
		}
		// u0 is the starting upper bound: only rotations with a cost below it are recorded.
		double best = u0;
		int cells = 0;
		int nextId = 0;
		while (queue.Count > 0)
		{
			Cell cell = queue.Dequeue();
			// The queue is ordered by lower bound, so once the smallest bound cannot beat best by
			// eps, no other cell can.
			if (cell.Lb >= best - eps) break;
			int win = cell.K;
			double half = cell.H;
			offset[0] = cell.C0;
			offset[1] = cell.C1;
			offset[2] = cell.C2;
			if (CubeOutside(offset, half, w.Phi[win])) continue;
			CellRotation(w.RF[win], offset, scratch, rotation);
			double radius = half == w.Phi[win] && offset[0] == 0 && offset[1] == 0 && offset[2] == 0
				? Min(w.Phi[win], PI)
				: Sqrt(3) * half;
			// Cone slacks are scaled by min(best − eps, 1), so the cones narrow as the best value
			// improves.
			double target = Min(best - eps, 1);
			if (OutsideCones(rotation, radius, w, w.C0[win], w.C1[win], target)) continue;
			cells++;
			if (cells > maxCells) break;
			Cost.EvalCell(rotation, radius, p, t, possible, certain, centreCost, boundCost, grav);
			// The centre rotation, if it passes the gravity limit and has a matching below best,
			// becomes the new best.
			if ((grav < 0 || Acos(Clamp1(rotation[2, 2])) <= grav) && Cost.Below(centreCost, n, best, true, active, match))
			{
				best = Cost.Bottleneck(centreCost, n, active, match);
				Array.Copy(rotation, br, 9);
			}
			// A cell is split only above the smallest radius and only if its bound costs still
			// allow a matching below the target. The test is strict once best − eps is at most 1.
			bool split = radius > rhoMin && Cost.Below(boundCost, n, Min(best - eps, 1), best - eps <= 1, active, match);
			int count = 0;
			if (split)
			{
				target = Min(best - eps, 1);
				count = Certificate.Constraints(rotation, radius, target, active, p, t, ws);
				bool warm = false;
				int slot = cell.Pid >= 0 ? cell.Pid % Slots : 0;
				// The parent's saved multipliers are reused only if its slot was not overwritten
				// and the constraint count is unchanged.
				if (cell.Pid >= 0 && savedId[slot] == cell.Pid && savedCount[slot] == count && count > 0)
				{
					warm = true;
					for (int i = 0; i < count; i++)
						ws.Lam2[i] = savedLam[slot, i];
				}
				if (Certificate.Certify(count, radius, ws, ws.Lam2, warm).Item2)
				{
					split = false;
				}
				else if (count > 0)
				{
					Turn(ws.W, rotation, scratch, turned);
					if (grav < 0 || Acos(Clamp1(turned[2, 2])) <= grav)
					{
						double value = AtRotation(turned, p, t, grav, match);
						if (value < best)
						{
							best = value;
							Array.Copy(turned, br, 9);
							target = Min(best - eps, 1);
							bool strict = best - eps <= 1;
							// After an improvement the target drops, so the split test and the
							// constraints are recomputed against the new target.
							split = Cost.Below(boundCost, n, target, strict, active, match);
							if (split)
							{
								int recount = Certificate.Constraints(rotation, radius, target, active, p, t, ws);
								warm = recount == count && count > 0;
								count = recount;
								if (warm)
									for (int i = 0; i < count; i++)
										ws.Lam2[i] = ws.Lam[i];
								if (Certificate.Certify(count, radius, ws, ws.Lam2, warm).Item2)
									split = false;
							}
						}
					}
				}
			}
			if (!split) continue;
			// The bottleneck of the bound costs becomes the lower bound of each child, and so sets
			// its queue priority.
			double lowerBound = Cost.Bottleneck(boundCost, n, active, match);
			int id = nextId++;
			int saveSlot = id % Slots;
			savedId[saveSlot] = id;
			savedCount[saveSlot] = count;
			for (int i = 0; i < count; i++)
				savedLam[saveSlot, i] = ws.Lam[i];
			double quarter = 0.5 * half;
			foreach (double sx in new[] { -1d, 1d })
			{
				foreach (double sy in new[] { -1d, 1d })
				{
					foreach (double sz in new[] { -1d, 1d })
					{
						var child = new Cell(lowerBound, win, cell.C0 + sx * quarter, cell.C1 + sy * quarter, cell.C2 + sz * quarter, quarter, id);
						queue.Enqueue(child, child);
					}
				}
			}
		}
		// When maxCells is hit, the best value found so far is returned without any optimality
		// guarantee.
		return (best, cells);
	}

	public static double AtRotation(double[,] r, Prepared p, Prepared t, double grav, int[] mt)
	{
		int n = p.N;
		var possible = new bool[n, n];
		var certain = new bool[n, n];
		var centreCost = new double[n, n];
		var boundCost = new double[n, n];
		var active = new bool[n, n];
		// A radius of zero evaluates just this rotation. The bottleneck of the centre costs is the
		// result, and the matching is written into mt.
		Cost.EvalCell(r, 0, p, t, possible, certain, centreCost, boundCost, grav);
		return Cost.Bottleneck(centreCost, n, active, mt);
	}

	private static double RoundFloor(double xDeg)
	{
		// Rounds to the nearest 0.01 degree. Example: 12.346 gives Floor(1234.6 + 0.5) = 1235,
		// that is 12.35.
		return Floor(xDeg / KeyFloorDeg + 0.5) * KeyFloorDeg;
	}

	/// <summary>Rounded key of a rotation: tilt, angle, twist and rotation vector, in degrees.</summary>
	private static double[] MotionKey(double[,] r)
	{
		var key = new double[6];
		// The key holds the tilt of the z axis, the rotation angle from the trace, a twist from
		// the quaternion, and the negated rotation-vector components.
		key[0] = RoundFloor(Degrees(Acos(Clamp1(r[2, 2]))));
		double trace = r[0, 0] + r[1, 1] + r[2, 2];
		double angle = Acos(Clamp1(0.5 * (trace - 1)));
		key[1] = RoundFloor(Degrees(angle));
		var quat = new double[4];
		Certificate.QuatOf(r[0, 0], r[0, 1], r[0, 2], r[1, 0], r[1, 1], r[1, 2], r[2, 0], r[2, 1], r[2, 2], quat);
		// Makes quat[0] non-negative, because q and −q describe the same rotation; this keeps the
		// twist and the axis signs unique.
		if (quat[0] < 0)
			for (int i = 0; i < 4; i++)
				quat[i] = -quat[i];
		// Negated so that, under the ascending KeyLess order, larger twists and components sort
		// first.
		key[2] = -RoundFloor(Degrees(2 * Atan2(quat[3], quat[0])));
		double axisNorm = Sqrt(quat[1] * quat[1] + quat[2] * quat[2] + quat[3] * quat[3]);
		double scale = axisNorm > 1e-15 ? Degrees(angle) / axisNorm : 0;
		key[3] = -RoundFloor(quat[1] * scale);
		key[4] = -RoundFloor(quat[2] * scale);
		key[5] = -RoundFloor(quat[3] * scale);
		return key;
	}

	private static bool KeyLess(double[] a, double[] b)
	{
		// Lexicographic comparison that is strict, so on equal keys the earlier candidate is kept.
		for (int i = 0; i < 6; i++)
		{
			if (a[i] < b[i]) return true;
			if (a[i] > b[i]) return false;
		}
		return false;
	}

	/// <summary>Among the symmetric images of <paramref name="br"/> within <paramref name="delta"/> of the best value, picks the one with the least key.</summary>
	private static double Convention(double[,] br, double[,,] sym, Prepared p, Prepared t, double grav, double delta)
	{
		var match = new int[p.N];
		int count = sym.GetLength(0);
		var values = new double[count + 1];
		var candidates = new double[count + 1][,];
		candidates[0] = V.Copy(br);
		// Candidate 0 is br itself, and candidate h + 1 is symmetry h applied on the left of br.
		for (int h = 0; h < count; h++)
		{
			var image = new double[3, 3];
			for (int j = 0; j < 3; j++)
				for (int k = 0; k < 3; k++)
					image[j, k] = sym[h, j, 0] * br[0, k] + sym[h, j, 1] * br[1, k] + sym[h, j, 2] * br[2, k];
			candidates[h + 1] = image;
		}
		double least = double.PositiveInfinity;
		for (int m = 0; m <= count; m++)
		{
			// A candidate breaking the gravity limit gets an infinite value. If every candidate
			// breaks it, least stays infinite and all remain eligible.
			if (grav >= 0 && Acos(Clamp1(candidates[m][2, 2])) > grav)
			{
				values[m] = double.PositiveInfinity;
			}
			else
			{
				values[m] = AtRotation(candidates[m], p, t, grav, match);
				if (values[m] < least)
					least = values[m];
			}
		}
		int chosen = -1;
		var chosenKey = new double[6];
		for (int i = 0; i <= count; i++)
		{
			// Among candidates within delta of the least value, the smallest key wins, which gives
			// a reproducible choice among equivalent rotations.
			if (values[i] > least + delta) continue;
			double[] key = MotionKey(candidates[i]);
			if (chosen < 0 || KeyLess(key, chosenKey))
			{
				chosen = i;
				chosenKey = key;
			}
		}
		Array.Copy(candidates[chosen], br, 9);
		return values[chosen];
	}

	/// <summary>
	/// RF and Phi are the window frames and radii, C0 and C1 the half-open cone range of each
	/// window. A and B are the pattern directions, and TA, SA, TB, SB the target cone axes and
	/// slacks; a negative SB marks a single cone.
	/// </summary>
	internal sealed class Windows
	{
		public required double[][,] RF { get; init; }
		public required double[] Phi { get; init; }
		public required int[] C0 { get; init; }
		public required int[] C1 { get; init; }
		public required double[] A { get; init; }
		public required double[][] TA { get; init; }
		public required double[] SA { get; init; }
		public required double[] B { get; init; }
		public required double[][] TB { get; init; }
		public required double[] SB { get; init; }
	}

	/// <summary>
	/// Lb is the priority, K the window index, C0 to C2 the cube centre, H its half-size, and Pid
	/// the parent id used for warm starts.
	/// </summary>
	private readonly record struct Cell(double Lb, int K, double C0, double C1, double C2, double H, int Pid);

	private sealed class CellOrder : IComparer<Cell>
	{
		public static readonly CellOrder Instance = new CellOrder();

		public int Compare(Cell a, Cell b)
		{
			// Lower bounds first; the remaining fields break ties, so equal bounds still come out
			// in a fixed order.
			var c = a.Lb.CompareTo(b.Lb);
			if (c != 0) return c;
			c = a.K.CompareTo(b.K);
			if (c != 0) return c;
			c = a.C0.CompareTo(b.C0);
			if (c != 0) return c;
			c = a.C1.CompareTo(b.C1);
			if (c != 0) return c;
			c = a.C2.CompareTo(b.C2);
			if (c != 0) return c;
			c = a.H.CompareTo(b.H);
			return c != 0 ? c : a.Pid.CompareTo(b.Pid);
		}
	}
}
