// Stand-in for Prime31's Google Play billing plug-in: billing is not rebuilt. Every purchase is
// answered unpaid, so nothing is bought or unlocked.
using System;

namespace Prime31 {

	public static class GoogleIAB {
		public static void purchaseProduct(string sku) {
			Console.WriteLine("billing: purchase of " + sku + " requested; answered unpaid");
		}
	}
}
