namespace Android.Gms.Maps.Utils.Clustering.Algorithm
{
}
