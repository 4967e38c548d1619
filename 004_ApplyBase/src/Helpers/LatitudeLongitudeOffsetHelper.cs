namespace Apply.Base.Helpers
{
    public static class LatitudeLongitudeOffsetHelper
    {
        public static double AddOffset(this double input, double offset)
        {
            //positive value represents North/East so we need to add to the original value
            if (input > 0)
            {
                return input + offset;
            }

            //negative value represents South/West so to increase it's absolute value we need to subtract from the original value
            return input- offset;
        }

        public static double SubtractOffset(this double input, double offset)
        {
            //positive value represents North/East so we need to subtract to the original value
            //negative value represents South/West so to increase it's absolute value we need to add  to the original value
            //thus to subtract we simply add negative of the offset
            return input.AddOffset(offset * -1);
        }
    }
}
