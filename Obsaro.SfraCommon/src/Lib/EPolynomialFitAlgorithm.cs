namespace Obsaro.SfraCommon.Lib
{
    #region Using Directives


    #endregion

    /// <summary>
    /// Defines the algorithms to be used in polynomial fitting.
    /// </summary>
    public enum EPolynomialFitAlgorithm
    {
        /// <summary>
        /// Use Singular Value Decomposition.
        /// </summary>
        Svd = 0,

        /// <summary>
        /// Use QR factorization without column permutations.
        /// </summary>
        QR = 1,

        /// <summary>
        /// Use LU factorization if the matrix is square, otherwise assume full column rank and use QR factorization or SVD if it failed.
        /// If the matrix is square and the LU decomposition failed, uses SVD.
        /// If the LU decomposition does not fail, be caveat the computed result may not necessarily better than SVD in this case.
        /// </summary>
        LU = 2,

        /// <summary>
        /// Use Cholesky factorization assuming the matrix is positive definite.
        /// </summary>
        Cholesky = 3,
    }
}
